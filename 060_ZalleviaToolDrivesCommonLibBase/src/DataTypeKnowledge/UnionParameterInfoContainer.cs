/*
 * Holds either a plain ParameterInfo<object> or an AssociationParameterInfo, depending on which
 * constructor was used. Callers can then read a union's selected data type without caring which
 * kind of info it came from.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public class UnionParameterInfoContainer
    {
        #region Fields

        private readonly ParameterInfo<object> _parameterInfo;
        private readonly AssociationParameterInfo _associationParameterInfo;

        #endregion Fields

        #region Constructors

        public UnionParameterInfoContainer(ParameterInfo<object> parameterInfo)
        {
            _parameterInfo = parameterInfo;
        }

        public UnionParameterInfoContainer(AssociationParameterInfo parameterInfo)
        {
            _associationParameterInfo = parameterInfo;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The plain parameter info is preferred; the result is null when the held info is null or
        /// has no selection.
        /// </summary>
        public IDataTypeDefinition SelectedDataTypeDefinition => _parameterInfo?.SelectedDataTypeDefinition ?? _associationParameterInfo?.SelectedDataTypeDefinition;

        #endregion Properties
    }
}
