/*
 * Stores the point data for a fixed set of cam slots. Each slot holds a disc-position array and a
 * byte array of the same intended length, in which each bit of a byte is the state of one switch
 * at that point. The constructor fills every slot, so indexing a slot never meets a null entry.
 * The switch-point methods read and write single bits of one byte, and DeleteDataPoints resets a
 * slot to one-element arrays.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    /// <summary>
    /// Summary description for CAMData.
    /// </summary>
    public class CamData
    {
        /// <summary>
        /// Both arrays start with one element rather than being empty, so a new or deleted slot
        /// reports a point length of 1.
        /// </summary>
        public class DataPoints
        {
            public long[] CamDiscPoints
            {
                get
                {
                    return discPoints;
                }
                set
                {
                    discPoints = value;
                }
            }
            public byte[] LobePoints
            {
                get
                {
                    return camPoints;
                }
                set
                {
                    camPoints = value;
                }
            }

            #region Private Attributes
            private long[] discPoints = new long[1];
            private byte[] camPoints = new byte[1];
            #endregion
        }

        private const int maxNumberOfCams = 16;
        private const double camDiscPointMultiplicator = 1000;

        protected double[] interpolationPoints;
        protected double[] referencePoints;

        /// <summary>
        /// Sized to maxNumberOfCams; because the CamDataPoints setter can swap in any array, that
        /// length and the non-null slots hold only until it is used.
        /// </summary>
        protected DataPoints[] camDataPoints = new DataPoints[maxNumberOfCams];

        public CamData()
        {
            for (int i = 0; i < camDataPoints.Length; i++)
            {
                camDataPoints[i] = new DataPoints();
            }
        }

        /// <summary>
        /// Gets the maximum number of cams.
        /// </summary>
        /// <value>The max number of cams.</value>
        public static int MaxNumberOfCams
        {
            get { return maxNumberOfCams; }
        }

        public static double CamDiscPointMultiplicator
        {
            get { return camDiscPointMultiplicator; }
        }

        public double[] InterpolationPoints
        {
            get { return interpolationPoints; }
            set { interpolationPoints = value; }
        }

        public double[] ReferencePoints
        {
            get { return referencePoints; }
            set { referencePoints = value; }
        }

        public DataPoints[] CamDataPoints
        {
            get { return camDataPoints; }
            set { camDataPoints = value; }
        }

        /// <summary>
        /// Counts disc points only; LobePoints may have a different length, so a pointNo below this
        /// count can still be out of range there.
        /// </summary>
        public int PointLength(int camIndex)
        {
            return camDataPoints[camIndex].CamDiscPoints.Length;
        }

        /// <summary>
        /// Shifts the wanted bit down to position 0 and masks it, for example byte 5 (binary 101)
        /// gives 1 for switchNo 2 and 0 for switchNo 1.
        /// </summary>
        public byte GetSwitchPoint(int camIndex, int pointNo, int switchNo)
        {
            return (byte)((camDataPoints[camIndex].LobePoints[pointNo] >> switchNo) & 0x01);
        }

        public void SetSwitchPoint(int camIndex, int pointNo, int switchNo)
        {
            // ORs in a single bit, for example byte 5 with switchNo 3 becomes 13 (binary 1101),
            // and a bit that is already set stays set.
            camDataPoints[camIndex].LobePoints[pointNo] = (byte)(camDataPoints[camIndex].LobePoints[pointNo] | 1 << switchNo);
        }

        public void ResetSwitchPoint(int camIndex, int pointNo, int switchNo)
        {
            // ANDs with the inverted bit, for example byte 5 with switchNo 0 becomes 4, and the
            // other seven switches are untouched.
            camDataPoints[camIndex].LobePoints[pointNo] = (byte)(camDataPoints[camIndex].LobePoints[pointNo] & ~(1 << switchNo));
        }

        public byte GetAllSwitchPoints(int camIndex, int pointNo)
        {
            return camDataPoints[camIndex].LobePoints[pointNo];
        }

        public void SetAllSwitchPoints(int camIndex, int pointNo, byte value)
        {
            camDataPoints[camIndex].LobePoints[pointNo] = value;
        }


        /// <summary>
        /// Replaces both arrays, so every switch state of this slot is lost and PointLength returns
        /// 1 afterwards.
        /// </summary>
        public void DeleteDataPoints(int index)
        {
            CamDataPoints[index].CamDiscPoints= new long[1];
            CamDataPoints[index].LobePoints = new byte[1];
        }
    }
}
