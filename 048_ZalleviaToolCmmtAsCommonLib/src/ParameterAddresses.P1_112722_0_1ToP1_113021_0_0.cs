using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Contains frequently used addresses for CMMT-AS devices, ready-to-use.
    /// </summary>
    public static partial class ParameterAddresses
    {
        #region Controller instance 1

        #region Parameter 112722

        /// <summary>
        /// Output 2, subindex 0, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_0_1
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 0, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_0_2
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 0, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_0_3
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 3);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_1_0
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 1, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_1_1
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 1, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_1_2
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 1, parameter 112722, controller instance 1 (PositionTriggerMode)
        /// </summary>
        public static ParameterAddress P1_112722_1_3
        {
            get
            {
                return new ParameterAddress("PositionTriggerMode", 1, 112722, 1, 3);
            }
        }

        #endregion Parameter 112722
        #region Parameter 112723

        /// <summary>
        /// Output 1, subindex 0, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 0, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 0, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_0_1
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 0, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 0, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_0_2
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 0, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 0, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_0_3
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 0, 3);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 1, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 1, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_1_1
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 1, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 1, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_1_2
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 1, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 1, parameter 112723, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112723_1_3
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112723, 1, 3);
            }
        }

        #endregion Parameter 112723
        #region Parameter 112724

        /// <summary>
        /// Output 1, subindex 0, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 0, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 0, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_0_1
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 0, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 0, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_0_2
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 0, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 0, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_0_3
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 0, 3);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 1, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 1, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_1_1
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 1, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 1, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_1_2
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 1, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 1, parameter 112724, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112724_1_3
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112724, 1, 3);
            }
        }

        #endregion Parameter 112724
        #region Parameter 112725

        /// <summary>
        /// Output 1, subindex 0, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 0, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 0, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 0, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 0, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 0, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 0, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_0_3
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 0, 3);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_1_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 1, 0);
            }
        }

        /// <summary>
        /// Output 2, subindex 1, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_1_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 1, 1);
            }
        }

        /// <summary>
        /// Output 3, subindex 1, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_1_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 1, 2);
            }
        }

        /// <summary>
        /// Output 4, subindex 1, parameter 112725, controller instance 1 (FLOAT32)
        /// </summary>
        public static ParameterAddress P1_112725_1_3
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 112725, 1, 3);
            }
        }

        #endregion Parameter 112725
        #region Parameter 112726

        /// <summary>
        /// Output 1, subindex 0, parameter 112726, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112726_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112726, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112726, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112726_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112726, 1, 0);
            }
        }

        #endregion Parameter 112726
        #region Parameter 112727

        /// <summary>
        /// Output 1, subindex 0, parameter 112727, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112727_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112727, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112727, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112727_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112727, 1, 0);
            }
        }

        #endregion Parameter 112727
        #region Parameter 112728

        /// <summary>
        /// Output 1, subindex 0, parameter 112728, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_112728_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 112728, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112728, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_112728_1_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 112728, 1, 0);
            }
        }

        #endregion Parameter 112728
        #region Parameter 112729

        /// <summary>
        /// Output 1, subindex 0, parameter 112729, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_112729_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 112729, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112729, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_112729_1_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 112729, 1, 0);
            }
        }

        #endregion Parameter 112729
        #region Parameter 112730

        /// <summary>
        /// Output 1, subindex 0, parameter 112730, controller instance 1 (UINT08)
        /// </summary>
        public static ParameterAddress P1_112730_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 1, 112730, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112730, controller instance 1 (UINT08)
        /// </summary>
        public static ParameterAddress P1_112730_1_0
        {
            get
            {
                return new ParameterAddress("UINT08", 1, 112730, 1, 0);
            }
        }

        #endregion Parameter 112730
        #region Parameter 112731

        /// <summary>
        /// Output 1, subindex 0, parameter 112731, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_112731_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 112731, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112731, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_112731_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 112731, 1, 0);
            }
        }

        #endregion Parameter 112731
        #region Parameter 112732

        /// <summary>
        /// Output 1, subindex 0, parameter 112732, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112732_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112732, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112732, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112732_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112732, 1, 0);
            }
        }

        #endregion Parameter 112732
        #region Parameter 112733

        /// <summary>
        /// Output 1, subindex 0, parameter 112733, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112733_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112733, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112733, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112733_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112733, 1, 0);
            }
        }

        #endregion Parameter 112733
        #region Parameter 112734

        /// <summary>
        /// Output 1, subindex 0, parameter 112734, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112734_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112734, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112734, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112734_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112734, 1, 0);
            }
        }

        #endregion Parameter 112734
        #region Parameter 112735

        /// <summary>
        /// Output 1, subindex 0, parameter 112735, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_112735_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 112735, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112735, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_112735_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 112735, 1, 0);
            }
        }

        #endregion Parameter 112735
        #region Parameter 112736

        /// <summary>
        /// Output 1, subindex 0, parameter 112736, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112736_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112736, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112736, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112736_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112736, 1, 0);
            }
        }

        #endregion Parameter 112736
        #region Parameter 112737

        /// <summary>
        /// Output 1, subindex 0, parameter 112737, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112737_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112737, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 112737, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_112737_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 112737, 1, 0);
            }
        }

        #endregion Parameter 112737
        #region Parameter 113000

        /// <summary>
        /// Output 1, subindex 0, parameter 113000, controller instance 1 (PositionCaptureMode)
        /// </summary>
        public static ParameterAddress P1_113000_0_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureMode", 1, 113000, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113000, controller instance 1 (PositionCaptureMode)
        /// </summary>
        public static ParameterAddress P1_113000_1_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureMode", 1, 113000, 1, 0);
            }
        }

        #endregion Parameter 113000
        #region Parameter 113001

        /// <summary>
        /// Output 1, subindex 0, parameter 113001, controller instance 1 (PositionCaptureSource)
        /// </summary>
        public static ParameterAddress P1_113001_0_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSource", 1, 113001, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113001, controller instance 1 (PositionCaptureSource)
        /// </summary>
        public static ParameterAddress P1_113001_1_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSource", 1, 113001, 1, 0);
            }
        }

        #endregion Parameter 113001
        #region Parameter 113002

        /// <summary>
        /// Output 1, subindex 0, parameter 113002, controller instance 1 (PositionCaptureSlope)
        /// </summary>
        public static ParameterAddress P1_113002_0_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSlope", 1, 113002, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113002, controller instance 1 (PositionCaptureSlope)
        /// </summary>
        public static ParameterAddress P1_113002_1_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSlope", 1, 113002, 1, 0);
            }
        }

        #endregion Parameter 113002
        #region Parameter 113003

        /// <summary>
        /// Output 1, subindex 0, parameter 113003, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113003_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113003, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113003, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113003_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113003, 1, 0);
            }
        }

        #endregion Parameter 113003
        #region Parameter 113004

        /// <summary>
        /// Output 1, subindex 0, parameter 113004, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113004_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113004, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113004, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113004_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113004, 1, 0);
            }
        }

        #endregion Parameter 113004
        #region Parameter 113005

        /// <summary>
        /// Output 1, subindex 0, parameter 113005, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113005_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113005, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113005, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113005_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113005, 1, 0);
            }
        }

        #endregion Parameter 113005
        #region Parameter 113006

        /// <summary>
        /// Output 1, subindex 0, parameter 113006, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113006_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113006, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113006, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113006_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113006, 1, 0);
            }
        }

        #endregion Parameter 113006
        #region Parameter 113007

        /// <summary>
        /// Output 1, subindex 0, parameter 113007, controller instance 1 (PositionCaptureMode)
        /// </summary>
        public static ParameterAddress P1_113007_0_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureMode", 1, 113007, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113007, controller instance 1 (PositionCaptureMode)
        /// </summary>
        public static ParameterAddress P1_113007_1_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureMode", 1, 113007, 1, 0);
            }
        }

        #endregion Parameter 113007
        #region Parameter 113008

        /// <summary>
        /// Output 1, subindex 0, parameter 113008, controller instance 1 (PositionCaptureSource)
        /// </summary>
        public static ParameterAddress P1_113008_0_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSource", 1, 113008, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113008, controller instance 1 (PositionCaptureSource)
        /// </summary>
        public static ParameterAddress P1_113008_1_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSource", 1, 113008, 1, 0);
            }
        }

        #endregion Parameter 113008
        #region Parameter 113009

        /// <summary>
        /// Output 1, subindex 0, parameter 113009, controller instance 1 (PositionCaptureSlope)
        /// </summary>
        public static ParameterAddress P1_113009_0_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSlope", 1, 113009, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113009, controller instance 1 (PositionCaptureSlope)
        /// </summary>
        public static ParameterAddress P1_113009_1_0
        {
            get
            {
                return new ParameterAddress("PositionCaptureSlope", 1, 113009, 1, 0);
            }
        }

        #endregion Parameter 113009
        #region Parameter 113010

        /// <summary>
        /// Output 1, subindex 0, parameter 113010, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113010_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113010, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113010, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113010_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113010, 1, 0);
            }
        }

        #endregion Parameter 113010
        #region Parameter 113011

        /// <summary>
        /// Output 1, subindex 0, parameter 113011, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113011_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113011, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113011, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113011_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113011, 1, 0);
            }
        }

        #endregion Parameter 113011
        #region Parameter 113012

        /// <summary>
        /// Output 1, subindex 0, parameter 113012, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113012_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113012, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113012, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113012_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113012, 1, 0);
            }
        }

        #endregion Parameter 113012
        #region Parameter 113013

        /// <summary>
        /// Output 1, subindex 0, parameter 113013, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113013_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113013, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113013, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113013_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113013, 1, 0);
            }
        }

        #endregion Parameter 113013
        #region Parameter 113014

        /// <summary>
        /// Output 1, subindex 0, parameter 113014, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113014_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113014, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113014, controller instance 1 (SINT64)
        /// </summary>
        public static ParameterAddress P1_113014_1_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113014, 1, 0);
            }
        }

        #endregion Parameter 113014
        #region Parameter 113015

        /// <summary>
        /// Output 1, subindex 0, parameter 113015, controller instance 1 (UINT64)
        /// </summary>
        public static ParameterAddress P1_113015_0_0
        {
            get
            {
                return new ParameterAddress("UINT64", 1, 113015, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113015, controller instance 1 (UINT64)
        /// </summary>
        public static ParameterAddress P1_113015_1_0
        {
            get
            {
                return new ParameterAddress("UINT64", 1, 113015, 1, 0);
            }
        }

        #endregion Parameter 113015
        #region Parameter 113016

        /// <summary>
        /// Output 1, subindex 0, parameter 113016, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_113016_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 113016, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113016, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_113016_1_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 113016, 1, 0);
            }
        }

        #endregion Parameter 113016
        #region Parameter 113017

        /// <summary>
        /// Output 1, subindex 0, parameter 113017, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_113017_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 113017, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113017, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_113017_1_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 113017, 1, 0);
            }
        }

        #endregion Parameter 113017
        #region Parameter 113018

        /// <summary>
        /// Output 1, subindex 0, parameter 113018, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_113018_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 113018, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113018, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_113018_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 113018, 1, 0);
            }
        }

        #endregion Parameter 113018
        #region Parameter 113019

        /// <summary>
        /// Output 1, subindex 0, parameter 113019, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_113019_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 113019, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113019, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_113019_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 113019, 1, 0);
            }
        }

        #endregion Parameter 113019
        #region Parameter 113020

        /// <summary>
        /// Output 1, subindex 0, parameter 113020, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_113020_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 113020, 0, 0);
            }
        }

        /// <summary>
        /// Output 1, subindex 1, parameter 113020, controller instance 1 (UINT32)
        /// </summary>
        public static ParameterAddress P1_113020_1_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 113020, 1, 0);
            }
        }

        #endregion Parameter 113020
        #region Parameter 113021

        /// <summary>
        /// Output 1, subindex 0, parameter 113021, controller instance 1 (BOOL)
        /// </summary>
        public static ParameterAddress P1_113021_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 113021, 0, 0);
            }
        }

        #endregion Parameter 113021

        #endregion Controller instance 1
    }
}
