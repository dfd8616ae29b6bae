// The codes CurrentCalculation compares MotorData.Motortype with: the MOT_TYP values of the drives database (1 DC,
// 2 synchronous servo; the optimiser treats 2, 3, 5 and 6 as three-phase motors).
namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
	public partial class MotorData
	{
		/// <summary>Motor type codes of MotorData.Motortype.</summary>
		public static class Motortypes
		{
			public const int DC = 1;
			public const int Synchronous = 2;
			public const int LinearDirectDrive = 6;
		}
	}
}
