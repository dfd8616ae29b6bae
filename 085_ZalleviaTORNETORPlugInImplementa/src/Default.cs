/*
 * Publishes two four-entry tables of working stroke bounds that are matched by index.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public class Default
    {
        /// <summary>
        /// Entry i here is the lower bound paired with entry i of WorkingStrokeMax.
        /// </summary>
        public static readonly double[] WorkingStrokeMin =
            new[] {
                1d,
                0.1,
                1d,
                360d };

        public static readonly double[] WorkingStrokeMax =
            new[]
                {
                12000d,
                470d,
                32767d,
                11796120d
                };

    }
}
