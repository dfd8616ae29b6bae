using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK;

using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    /// <summary>
    /// Summary description for CamDesigner.
    /// </summary>
    public class CamDesigner
    {
        #region Properties
        protected CMMPASTranslationTable Translations
        {
            get
            {
                return (CMMPASTranslationTable)serviceProvider.TransTable;
            }
        }
        protected ICMMPASVarsT Params
        {
            get
            {
                return (ICMMPASVarsT)serviceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// camProjectPath ends with a backslash, so the file name is appended directly.
        /// </summary>
        public string NolteInputFile
        {
            get
            {
                return this.camProjectPath + "nolte.inp";
            }
        }

        public string NolteOutputFile
        {
            get
            {
                return this.camProjectPath + "nolte.out";
            }
        }
        /// <summary>
        /// Gets the name of the cam table file.
        /// </summary>
        /// <value>The cam table file.</value>
        public string CamTableFile
        {
            // This name is relative; callers prefix it with camProjectPath themselves.
            get
            {
                return "nolte.tab";
            }
        }
        /// <summary>
        /// Gets the cam project path.
        /// </summary>
        /// <value>The cam project path.</value>
        public string CamProjectPath
        {
            // The path is re-derived on every read, so it follows a changed device path.
            get
            {
                UpdateCamProjectPath();
                return camProjectPath;
            }
        }
        #endregion

        #region Nolte Commands

        /// <summary>
        /// Some command constants carry a leading or trailing space. That space is part of the
        /// token that is matched or written, so do not trim it.
        /// </summary>
        private const string NeuVerlauf = "neuverlauf ";        //Notes to the User: NEW COURSE
        private const string BplName = "bplname";               //Notes to the User: SWITCH POINT LIST NAME
        private const string TaktZahl = "taktzahl";             //Notes to the User: CYCLE NUMBER
        private const string MotionLaw = "rr_bg";               //Notes to the User: MOVEMENT LAW
        private const string PhiMax = "phimax";                 //Notes to the User: PHI MAX
        private const string Veigenschaft = "veigenschaft ";    //Notes to the User: MOVEMENT FUNCTION PROPERTY
        /// <summary>
        /// The leading space lets IndexOf find the token after the course number on a
        /// "veigenschaft" line.
        /// </summary>
        private const string SMinZul = " sminzul";              //Notes to the User: PERMITTED DISTANCE MIN.
        private const string SMaxZul = " smaxzul";              //Notes to the User: PERMITTED DISTANCE MAX.
        private const string VMinZul = " vminzul";              //Notes to the User: PERMITTED SPEED MIN.
        private const string VMaxZul = " vmaxzul";              //Notes to the User: PERMITTED SPEED MAX.
        private const string AMinZul = " aminzul";              //Notes to the User: PERMITTED ACCELERATION MIN.
        private const string AMaxZul = " amaxzul";              //Notes to the User: PERMITTED ACCELERATION MAX.
        private const string Seinheit = " seinheit";            //Notes to the User: VALUE UNIT s OR w
        private const string Srvnsp = " srvnsp";                //Notes to the User: NUMBER OF NODE POINTS
        /// <summary>
        /// The trailing space keeps "punkt " from matching longer words that begin with the same
        /// letters.
        /// </summary>
        private const string Punkt = "punkt ";                  //Notes to the User: POINT OF A CURVE
        private const string RastPunkt = "rastpunkt ";          //Notes to the User: POINT ON A STEP
        private const string UmkehrPunkt = "umkehrpunkt ";      //Notes to the User: POINT ON A TURNING POINT
        private const string GeradenPunkt = "geradenpunkt ";    //Notes to the User: POINT ON A STRAIT
        /// <summary>
        /// "rastpunkt" lines are caught by the earlier RastPunkt test, so only plain "rast " lines
        /// reach the Rast branch.
        /// </summary>
        private const string Rast = "rast ";                    //Notes to the User: STEP
        private const string Gerade = "gerade ";                //Notes to the User: STRAIT

        #endregion

        #region Private Attributes

        private string camProjectPath;

        /// <summary>
        /// Holds the Data manager
        /// </summary>
        private readonly CmmpAsDataManager dataManager;

        private readonly Zallevia.EditorSDK.Data.VariableCollection globalVariables;
        private IEditorServiceProvider serviceProvider;

        #endregion

        #region Construction



        /// <summary>
        /// Initializes a new instance of the <see cref="CamDesigner"/> class.
        /// </summary>
        public CamDesigner(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            // The service provider must be the CmmpAsDataManager itself; the cast throws for any
            // other provider.
            this.dataManager = (CmmpAsDataManager)this.serviceProvider;
            this.globalVariables = this.serviceProvider.GlobalVariables;
            // The path is set up front because NolteInputFile and NolteOutputFile read the field
            // directly, without refreshing it.
            UpdateCamProjectPath();
        }
        #endregion

        /// <summary>
        /// Reads the nolte cam definition passed from the controller.
        /// </summary>
        /// <param name="camDefinition">The CAM definition from the controller.</param>
        public void ReadNolteCamDefinition(string camDefinition)
        {
            // Null input is ignored and leaves the stored NolteData unchanged.
            if (camDefinition != null)
            {
                // Line breaks are normalised to '\r' only, so "\r\n" and bare "\r" split alike. A
                // file using only "\n" ends up as a single line.
                string sample = camDefinition.Replace("\n", "");
                string[] splitData = sample.Split('\r');
                // SelectedCourse is 1-based and CamList is 0-based.
                int camCourseindex = Params.CamMotionPlanData.SelectedCourse. Value - 1;

                string aktLine;
                bool read = false;
                // This text replaces NolteData below, even when no srvnsp line appears; in that
                // case it is empty.
                string lines = String.Empty;     //!< stores the course description for the debug box

                for (int index = 0; index < splitData.Length; index++)
                {
                    if (read)        //store the course definition to display it later in debug window
                    {
                        lines += splitData[index] + "\r\n";
                    }
                    else
                    {
                        // The srvnsp line itself is not stored. Only the lines after it are kept,
                        // and each one is rejoined with "\r\n".
                        if (splitData[index].IndexOf(Srvnsp) != -1)       //"srvnsp" => number of interpolation points is detected
                        {
                            read = true;    //stop detection, read the cam data definition
                        }
                        else            //this data has to be read before the "srvnsp" item in the course description
                        {
                            // The motion law is taken only from the header part, before srvnsp.
                            // The value is the second space-separated token, so "rr_bg 5" gives 5.
                            if (splitData[index].StartsWith(MotionLaw))
                            {
                                aktLine = splitData[index];
                                int temp = Convert.ToInt32(aktLine.Split(' ')[1]);
                                Params.CamMotionPlanData.CamTable.CamList[camCourseindex].MotionLaw.Value = temp;
                            }
                        }
                    }
                }

                // save the description in the data manager
                Params.CamMotionPlanData.CamTable.CamList[camCourseindex].NolteData.Value = lines;
            }
        }

        /// <summary>
        /// Reads the interpolation points from the cam description.
        /// </summary>
        public void GetInterpolationPoints(int index)
        {
            // The same line normalisation is used as in ReadNolteCamDefinition.
            string sample = Params.CamMotionPlanData.CamTable.CamList[index].NolteData.Value.Replace("\n", "");
            
            string[] splitData = sample.Split('\r');

            ArrayList interpolationPoints = new ArrayList();    //contains points and srvnsp items from the cam description
            ArrayList referencePoints = new ArrayList();        //contains the referencing points from the cam description

            for (int lineIndex = 0; lineIndex < splitData.Length; lineIndex++)
            {
                // The matches are made in lower case, so the command words are found whatever
                // their case.
                if (splitData[lineIndex].ToLower().StartsWith(Punkt) || splitData[lineIndex].ToLower().StartsWith(RastPunkt)
                    || splitData[lineIndex].ToLower().StartsWith(UmkehrPunkt) || splitData[lineIndex].ToLower().StartsWith(GeradenPunkt))
                {
                    string[] line = splitData[lineIndex].Split(' ');
                    line[3] = line[3].Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    interpolationPoints.Add(Convert.ToDouble(line[3]));
                }
                else if (splitData[lineIndex].ToLower().StartsWith(Rast))
                {
                    string[] line = splitData[lineIndex].Split(' ');
                    // A "rast" line adds two values, tokens 4 and 5, so the point count is not one
                    // per line.
                    line[4] = line[4].Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    line[5] = line[5].Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    interpolationPoints.Add(Convert.ToDouble(line[4]));
                    interpolationPoints.Add(Convert.ToDouble(line[5]));
                }
                else if (splitData[lineIndex].ToLower().StartsWith(Gerade))
                {
                    // A "gerade" line adds tokens 4 and 6; token 5 is skipped.
                    string[] line = splitData[lineIndex].Split(' ');
                    line[4] = line[4].Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    line[6] = line[6].Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    interpolationPoints.Add(Convert.ToDouble(line[4]));
                    interpolationPoints.Add(Convert.ToDouble(line[6]));
                }
                else if (splitData[lineIndex].IndexOf("xref") != -1 && splitData[lineIndex].IndexOf("veigenschaft") != -1)
                {
                    // A reference line needs both "xref" and "veigenschaft". Token 3 holds the
                    // value, which may be wrapped in quotes.
                    string[] line = splitData[lineIndex].Split(' ');                                      // -> Becauseof: xrefposmax is to read at this postion
                    line[3] = line[3].Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    referencePoints.Add(Convert.ToDouble(line[3].Replace("\"", "")));
                }
            }

            // Points keep the order in which they appear in the file.
            this.dataManager.CamData.InterpolationPoints = (double[])interpolationPoints.ToArray(typeof(double));

            // Reference points are sorted ascending, unlike the interpolation points.
            referencePoints.Sort();
            this.dataManager.CamData.ReferencePoints = (double[])referencePoints.ToArray(typeof(double));
        }

        /// <summary>
        /// Creates the nolte input file.
        /// </summary>
        public void CreateNolteInputFile(int index)
        {
            // The writer overwrites any existing input file. The directory is not created here.
            StreamWriter swCamData = new StreamWriter(NolteInputFile);

            if (swCamData != null)
            {
                try
                {
                    string header = GetHeader(index);
                    string data = Params.CamMotionPlanData.CamTable.CamList[index].NolteData.Value;
                    // Every comma in both the header and the stored data becomes a period. This
                    // includes commas that are not decimal marks, such as any in the cam name.
                    swCamData.Write((header + data).Replace(',', '.'));
                }
                finally
                {
                    swCamData.Close();
                }
            }
        }



        private string GetHeader(int index)
        {
            // The header is built in memory so it can be joined to the data and have its commas
            // replaced in one step.
            StringWriter swCamHeader = new StringWriter();

            double sCorrection = 1;
            double vCorrection = 1;
            double aCorrection = 1;

            // The factors stay at 1 when SystemOfMeasurement has no matching branch.
            GetCorrectionFaktors(ref sCorrection, ref vCorrection, ref aCorrection);

            // write the header information for the nolte input file
            swCamHeader.WriteLine("delverlauf *");

            swCamHeader.WriteLine(BplName + " " + Params.CamMotionPlanData.CamTable.CamList[index].Name.Value);
            swCamHeader.WriteLine(TaktZahl + " " + Params.CamMotionPlanData.CamTable.CamList[index].CyclesPerMinute.Value);
            swCamHeader.WriteLine(MotionLaw + " " + Params.CamMotionPlanData.CamTable.CamList[index].MotionLaw.Value);
            
            int einheit = Params.CamMotionPlanData.CamTable.CamList[index].Einheit.Value;
            int systemOfMeasurement = Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value;

            swCamHeader.WriteLine(PhiMax + " " + Params.CamMotionPlanData.CamTable.CamList[index].MaxPosition.Value);
            swCamHeader.WriteLine("par_phi_automodulo 0");
            swCamHeader.WriteLine("n_auto_apply_parameters 0");

            // The course number written to the file is the 1-based SelectedCourse, not the CamList
            // index passed in.
            string course = Params.CamMotionPlanData.SelectedCourse.Value.ToString();

            // Measurement systems 0 and 1 give course unit "s"; every other value gives "w".
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 1 ||
                Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 0) swCamHeader.WriteLine(NeuVerlauf + course + " s");
            else swCamHeader.WriteLine(NeuVerlauf + course + " w");
            swCamHeader.WriteLine("veigenschaft {0} nummer {1}", course, Params.CamMotionPlanData.SelectedCourse.Value);
            swCamHeader.WriteLine("veigenschaft {0} eingeblendet 1", course);
            // Limits are divided by the correction factors, the opposite direction from
            // ReadNolteResultFiles, which multiplies positions by sCorrection.
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  sminzul {1:F2}", course, (Params.CamMotionPlanData.CamTable.CamList[index].SMin.Value / sCorrection)));
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  smaxzul {1:F2}", course, (Params.CamMotionPlanData.CamTable.CamList[index].SMax.Value / sCorrection)));
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  vminzul {1:F4}", course, (Params.CamMotionPlanData.CamTable.CamList[index].VMin.Value / vCorrection)));
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  vmaxzul {1:F4}", course, (Params.CamMotionPlanData.CamTable.CamList[index].VMax.Value / vCorrection)));
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  aminzul {1:F4}", course, (Params.CamMotionPlanData.CamTable.CamList[index].AMin.Value / aCorrection)));
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  amaxzul {1:F4}", course, (Params.CamMotionPlanData.CamTable.CamList[index].AMax.Value / aCorrection)));
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  seinheit {1}", course, serviceProvider.UnitTable["Position"].TranslatedText));
            // srvnsp is written as Points minus one.
            swCamHeader.WriteLine(String.Format("veigenschaft {0}  srvnsp {1}", course, (Params.CamMotionPlanData.CamTable.CamList[index].Points.Value - 1)));
            
            swCamHeader.Close();

            // The writer is closed before ToString. StringWriter still returns its buffered text
            // after Close.
            return swCamHeader.ToString();
        }

        /// <summary>
        /// Method to get the correction factors for the selected system of measurement
        /// </summary>
        /// <param name="sCorrection">sCorrection</param>
        /// <param name="vCorrection">vCorrection</param>
        /// <param name="aCorrection">aCorrection</param>
        private void GetCorrectionFaktors(ref double sCorrection, ref double vCorrection, ref double aCorrection)
        {
            // The branches are independent ifs, and only one index matches. Any index outside 0 to
            // 3 leaves the caller's values in place.
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 0)
            {
                sCorrection = 1;
                vCorrection = 1000;
                aCorrection = 1;
            }
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 1)
            {
                sCorrection = 0.03937007874015748;
                vCorrection = 39.37007874015748;
                aCorrection = 0.03937007874015748;
            }
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 2)
            {
                sCorrection = 0.002777777777777778;
                vCorrection = 9.549304651466295;
                aCorrection = 9.549304651466295;
            }
            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 3)
            {
                sCorrection = 1;
                vCorrection = 57.295827908797776;
                aCorrection = 57.295827908797776;
            }
        }

        /// <summary>
        /// Reads the Nolte result files.
        /// </summary>
        /// <returns></returns>
        public bool ReadNolteResultFiles(int index)
        {
            bool retVal = false;

            // Nothing happens, and false is returned, unless the table file exists. The output
            // file is not checked first.
            if (File.Exists(camProjectPath + this.CamTableFile))
            {

                // The output file is read before the table file, so MotionLaw and NolteData are
                // updated even if the table parsing fails later.
                try
                {
                    CamScrambler camScrambler = new CamScrambler();
                    
                    string sample = camScrambler.DecryptFile(NolteOutputFile);
                    ReadNolteCamDefinition(sample);

                    sample = camScrambler.DecryptFile(camProjectPath + this.CamTableFile);

                    if(sample != null)
                    {
                        string[] lines = sample.Split('\n');

                        double sCorrection = 1;
                        double vCorrection = 1;
                        double aCorrection = 1;

                        GetCorrectionFaktors(ref sCorrection, ref vCorrection, ref aCorrection); 

                        // The last element of the split is skipped, which assumes the file ends
                        // with '\n'. The value is taken from the second tab-separated column.
                        long[] dataPoints = new long[lines.Length - 1];

                        for (int line = 0; line < dataPoints.Length; line++)
                        {
                            string data = lines[line].Split('\t')[1];
                            data = data.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            // For example, 12.5 with sCorrection 1 is stored as 12500. The value
                            // is cast through int, so it must stay within the int range.
                            dataPoints[line] = (int)(Convert.ToDouble(data, CultureInfo.CurrentCulture) * CamData.CamDiscPointMultiplicator * sCorrection);
                        }

                        dataManager.CamData.CamDataPoints[index].CamDiscPoints = dataPoints;

                        // check if points are available for the switch point calculations
                        if (!(dataManager.CamData.CamDataPoints[index].CamDiscPoints.Length == dataManager.CamData.CamDataPoints[index].LobePoints.Length))
                        {
                            dataManager.CamData.CamDataPoints[index].LobePoints = new byte[dataManager.CamData.CamDataPoints[index].CamDiscPoints.Length];
                        }
                        
                    }
                }
                //Notes to the User: something wrong while reading data
                catch(Exception ex)
                {
                    // Any parse or read error shows a message and requests application exit.
                    MessageBox.Show(ex.ToString() + "\n\nCam data invalid! (ReadDataFile)", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
                // This is true whenever the table file existed, even if reading it failed.
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Updates the cam project path, depending on the device path
        /// </summary>
        public void UpdateCamProjectPath()
        {
            string dPath = dataManager.Plugin.DevicePath;
            // The last character of DevicePath is dropped before appending, so DevicePath must be
            // at least one character long.
            this.camProjectPath = dPath.Substring(0, dPath.Length - 1) + "\\CamData\\";
        }
    }
}
