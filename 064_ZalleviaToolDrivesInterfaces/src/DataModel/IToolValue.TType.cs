using System.ComponentModel;

using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.Interfaces.DataModel
{
    /// <summary>
    /// Typed view of a tool value. The SetNew methods change limits that are otherwise fixed after
    /// initialisation.
    /// </summary>
    public interface IToolValue<TType> : IToolValue, ICalculatable, INotifyPropertyChanged, IParameterValueBase,
        IParameterValueBase<TType>
    {
        /// <summary>
        /// only for internal Usage; Default shalln't change after Init()
        /// </summary>
        /// <param name="newDefault"></param>
        void SetNewDefault(TType newDefault);

        /// <summary>
        /// only for internal Usage; Minimum shallnt change after Init()
        /// </summary>
        /// <param name="newMinimum"></param>
        void SetNewMinimum(TType newMinimum);

        /// <summary>
        /// only for internal Usage; Maximum shallnt change after Init()
        /// </summary>
        /// <param name="newMaximum"></param>
        void SetNewMaximum(TType newMaximum);

        /// <summary>
        /// Darf nie von SpecificToolParameterProvider verwendet werden, da diese Aktion evtl. im FW-Modus blockiert ist !
        /// (Aktion ist hauptsaechlich für Base -> Zuweisung vom Editor gedacht.)
        /// </summary>
        /// <param name="newMaximumStringLength"></param>
        void SetNewMaximumStringLength(uint? newMaximumStringLength);

    }
}
