/*
 * Pairs a numeric id with an input type and a closed or open setting, and supplies the fixed set
 * of valid pairings. The static property builds the table on every read. A caller can therefore
 * map between an id and its type combination by searching a fresh list, without any shared state.
 */
using System;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    public class SwitchConfiguration
    {
        /// <summary>
        /// Stores the values as given; nothing checks that the id matches the combination.
        /// </summary>
        public SwitchConfiguration(int id, AxisOptionsInputTypesEnum type, AxisOptionsInputTypesSpecialEnum typeSpecial)
        {
            this.Id = id;
            this.AxisOptionInputType = type;
            this.AxisOptionInputTypeSpecial = typeSpecial;
        }

        public Int32 Id { get; private set; }
        public AxisOptionsInputTypesEnum AxisOptionInputType { get; private set; }
        public AxisOptionsInputTypesSpecialEnum AxisOptionInputTypeSpecial { get; private set; }

        /// <summary>
        /// Each read returns a new list of 7 entries whose ids 0 to 6 equal their list index, so an
        /// id can also serve as an index.
        /// </summary>
        public static List<SwitchConfiguration> SwitchConfigurations
        {
            get
            {
                List<SwitchConfiguration> result = new List<SwitchConfiguration>();
                // Id 0 is the only entry where both the type and the setting are None.
                result.Add(new SwitchConfiguration(0, AxisOptionsInputTypesEnum.None, AxisOptionsInputTypesSpecialEnum.None));

                // Each switch type appears twice: Closed at an odd id and Open at the next even
                // id, so id 4, for example, is the positive limit switch Open.
                result.Add(new SwitchConfiguration(1, AxisOptionsInputTypesEnum.LimitSwitchNegative, AxisOptionsInputTypesSpecialEnum.Closed));
                result.Add(new SwitchConfiguration(2, AxisOptionsInputTypesEnum.LimitSwitchNegative, AxisOptionsInputTypesSpecialEnum.Open));

                result.Add(new SwitchConfiguration(3, AxisOptionsInputTypesEnum.LimitSwitchPositive, AxisOptionsInputTypesSpecialEnum.Closed));
                result.Add(new SwitchConfiguration(4, AxisOptionsInputTypesEnum.LimitSwitchPositive, AxisOptionsInputTypesSpecialEnum.Open));

                result.Add(new SwitchConfiguration(5, AxisOptionsInputTypesEnum.HomingSwitch, AxisOptionsInputTypesSpecialEnum.Closed));
                result.Add(new SwitchConfiguration(6, AxisOptionsInputTypesEnum.HomingSwitch, AxisOptionsInputTypesSpecialEnum.Open));
                
                return result;
            }
        }
    }
}
