using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Collection class for all Parameter files
    /// </summary>
    public class CPXIniParameterCollection {
        /// <summary>
        /// Groups sequentioal modules with the same parameterisation
        /// </summary>
        public List<CPXIniParameter> Items { get; set; }
        /// <summary>
        /// Description of CPI system parameter for 
        /// addressed module. Parameters can be text, 
        /// integers, or sets.
        /// </summary>
        /// <see cref="CPXIniParameterGroup"/>
        public List<CPXIniParameter> ItemsS { get; set; }
        /// <summary>
        /// Description of CPI terminal parameter.
        /// </summary>
        /// <see cref="CPXIniParameterGroup"/>
        public List<CPXIniParameter> ItemsT { get; set; }
        /// <summary>
        /// Gives CPI system parameters valid for module.
        /// </summary>
        /// <see cref="CPXIniParameterGroup"/>
        public List<CPXIniParameter> ItemsC { get; set; }

        /// <summary>
        /// The parameter text blocks
        /// </summary>
        /// <see cref="CPXIniParamText"/>
        public List<CPXIniParamText> Texts { get; set; }

        /// <summary>
        /// Gets a parameter by type and id
        /// </summary>
        /// <param name="c">The parameter type to check</param>
        /// <param name="id">The parameter id to retrieve</param>
        /// <returns>The requested parameter, or null if not found</returns>
        public CPXIniParameter Get(CPXIniParameterGroup c, int id) { return GetGroupByEnum(c).Find(d => d.Id == id); }
        /// <summary>
        /// Gets a paraeter by parameter address
        /// </summary>
        /// <param name="c">The parameter address to check</param>
        /// <returns>The requested parameter, or null if not found</returns>
        public CPXIniParameter Get(CPXIniParamAddress c) { return GetGroupByEnum(c.Group).Find(d => d.Id == c.Number); }
        
        /// <summary>
        /// Gets a parameter list by a parameter group
        /// </summary>
        /// <param name="c">The parameter group to check</param>
        /// <returns>The requested parameter list reference</returns>
        public List<CPXIniParameter> GetGroupByEnum(CPXIniParameterGroup c) {
            // This maps each group to its list. The returned list is the stored reference itself,
            // so any change made to it changes the collection.
            switch (c) {
                case CPXIniParameterGroup.Param:
                    return Items;
                case CPXIniParameterGroup.ParamS:
                    return ItemsS;
                case CPXIniParameterGroup.ParamT:
                    return ItemsT;
                case CPXIniParameterGroup.ParamC:
                    return ItemsC;
            }

            // An undefined group value falls back to Items, the Param group. It does not return
            // null.
            return Items;
        }
    }
}
