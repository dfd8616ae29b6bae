using System;
using System.IO;
using System.Security.Principal;
using System.Collections;
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
	[Obsolete("Use Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory instead")]
	public class DataAccessManager : IDisposable
	{
		#region Native functions
						
		[DllImport("DADLL16.DLL", CharSet = CharSet.Ansi, 
			 CallingConvention = CallingConvention.Cdecl)]
		private static extern int OpenDb(string databaseDirectory);

		[DllImport("DADLL16.DLL", CharSet = CharSet.Ansi,
			 CallingConvention = CallingConvention.Cdecl)]
		private static extern int CloseDb( int instance );

		[DllImport("DADLL16.DLL", CharSet = CharSet.Ansi,
			 CallingConvention = CallingConvention.Cdecl)]
		private static extern int GetData(
			string topology,
			string datafile,
			string datastring,
			double[] result,
			int resultLength,
			bool OnlyFirst,
			int instance
		);
		#endregion
		private string databasePath;
		private int dataInstance = -1;

		public DataAccessManager(string databasePath)
		{
			this.databasePath = databasePath;
		}

		~DataAccessManager()
		{
			Dispose();
		}


		#region IDisposable Members

		public void Dispose()
		{
			CloseDatabase();
		}
		#endregion

		/// <summary>
		/// Determin wether a clutch nummer is a paralell mount clutch (type number 14 to 19)
		/// </summary>
		/// <param name="clutchNr">The clutch number to check</param>
		/// <returns>True if paralell mount</returns>
		private bool IsParalellMount(int clutchNr)
		{
			if ((clutchNr > 13) && (clutchNr < 20))
			{
				return true;
			}
			else return false;
		}

		/// <summary>
		/// Escapes double quotes in a value that is placed inside a quoted where clause literal.
		/// </summary>
		/// <param name="value">The value to escape</param>
		/// <returns>The escaped value</returns>
		private static string EscapeValue(string value)
		{
			return value == null ? null : value.Replace("\"", "\"\"");
		}

		/// <summary>
		/// Get clutch data for the given axis and motor number combination from the
		/// database.
		/// If the motor is a paralell mount mo-unit-paralell() clutch the values are from this
		/// clutch defenition.
		/// If the motor is a normal mount mo-unit-axis() clutch the values are from this
		/// clutch defenition.
		/// </summary>
		/// <param name="axisNumber">The axis (or mo-unit) number</param>
		/// <param name="motorNumber">The motor number</param>
		/// <param name="paralellMount">The value is true for paralell mount, false for normal mount</param>
		/// <param name="cKupp">The clutch c-value</param>
		/// <param name="jKupp">The clutch inertia value</param>
		public void GetKuppData(int axisNumber, int motorNumber, bool paralellMount,
			ref double cKupp, ref double jKupp)
		{
			// Find matching row
			// Return data from first matching row
			double clutchNr = -1;
			double firstRowKuppNr = -1;
			cKupp = 8000;
			jKupp = 0;
			try
			{
				// Put a where clause for the concerned axis in the comparison string
				string sqlWhere = "ZYL_ELK.ZYL_NR="+axisNumber.ToString();
				string tablePath = "zyl_elk";

				// Get data with this statement
				double[] SQLResult = new double[1024];
				int rows = GetData(sqlWhere, tablePath, "zyl_elk.MOT_NR, zyl_elk.KUPP_NR",
				                   SQLResult, SQLResult.Length, false,dataInstance);
				if (rows * 2 > SQLResult.Length) // Resize buffer when too small
				{
					SQLResult = new double[rows * 2];
					rows = GetData(sqlWhere, tablePath, "zyl_elk.MOT_NR, zyl_elk.KUPP_NR",
					               SQLResult, SQLResult.Length, false,dataInstance);
				}
				if (rows > 0)
				{
					for(int i = 0; i < rows * 2; i += 2)
					{
						if (i == 0)
						{
							firstRowKuppNr = SQLResult[i+1];
						}
						if (SQLResult[i] == motorNumber)
						{
							if (paralellMount && this.IsParalellMount((int)SQLResult[i+1]))
							{
								clutchNr = SQLResult[i+1];
								break;
							}
							else if (!paralellMount && !this.IsParalellMount((int)SQLResult[i+1]))
							{
								clutchNr = SQLResult[i+1];
								break;
							}
						}
					}

					if (clutchNr != -1)
					{
						// Get matching clutch data
						sqlWhere = "KUPDAT.NUMMER=" + clutchNr.ToString();
						tablePath = "kupdat";
						string[] fields = new string[] { "kupdat.KUPP_TRAEG",
							"kupdat.KUPP_C"
						};
						Hashtable dbData = this.GetData(tablePath, sqlWhere, fields);
						cKupp =  Convert.ToDouble(dbData["KUPP_C"]);
						// Clutch inert expresed in 10^-6
						jKupp = 1E-6 * Convert.ToDouble(dbData["KUPP_TRAEG"]);
					}
					else
					{
						if (firstRowKuppNr != -1)
						{
							// Get the first clutch in the list!
							sqlWhere = "KUPDAT.NUMMER=" + firstRowKuppNr.ToString();
							tablePath = "kupdat";
							string[] fields = new string[] { "kupdat.KUPP_TRAEG",
								"kupdat.KUPP_C"
							};
							Hashtable dbData = this.GetData(tablePath, sqlWhere, fields);
							cKupp =  Convert.ToDouble(dbData["KUPP_C"]);
							// Clutch inert expresed in 10^-6
							jKupp = 1E-6 * Convert.ToDouble(dbData["KUPP_TRAEG"]);
						}
						
						
						throw new DataAccessException("");
					}
					
				}				
			}
			catch(Exception e)
			{
				throw new DataAccessException("Axis/Motor ("+axisNumber+"/"+motorNumber+") not found!"+e.Message);
			}
		}

		/// <summary>
		/// Query values for a motor from the database.
		/// </summary>
		/// <param name="motorName">The name of the motor in the database</param>
		/// <param name="loadVoltage">The Prim voltage of the controller,
		/// set to 0 to get the rotational speed from the database
		/// </param>
		/// <param name="efficiencyLoadVoltage">For synchronous motors in 
		/// combination with a FCB. Gives the maximum current dependent on the efficiency
		/// load voltage in a sinusoidal wave form</param>
		/// <returns>The motor data</returns>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error during query
		/// or specified motorName not found</exception>
		public MotorData QueryMotor(string motorName, double loadVoltage, double efficiencyLoadVoltage)
		{
			MotorData returnValue;
			
			try
			{
				// Build the table and where clause
				string tablePath = "motdat";
				string sqlWhere = "motdat.MOT_NAME=\""+EscapeValue(motorName)+"\"";
				string[] fields = new string[] { "motdat.NUMMER",
						"motdat.MOT_TYP",
						"motdat.POL_PAAR",
						"motdat.INDUKTION",
						"motdat.WIDERSTAND",
						"motdat.NENNSTROM",
						"motdat.DREH_MAX",
						"motdat.SPITZ_MOM",
						"motdat.TRAEG_ROTO",
						"motdat.K_EMK",
						"motdat.DREHM_KONS",
						"motdat.STROM_MAX",
						"motdat.P_CUR",
						"motdat.T_CUR",
				        "motdat.T_MES",		
						"motdat.MRO",
						"motdat.MRN",
						"motdat.DREH_MAX"
				};
				// Query the motor data
				Hashtable dbData = this.GetData(tablePath, sqlWhere, fields);
	

				// Calculate the motor values				
				returnValue = new MotorData();
				returnValue.MotorName = motorName;
				returnValue.MotorNumber = Convert.ToInt32(dbData["NUMMER"]);
				returnValue.Motortype = Convert.ToInt32(dbData["MOT_TYP"]);
				returnValue.NumberOfPoles = Convert.ToInt32(dbData["POL_PAAR"]);
				returnValue.StatorInductance = Convert.ToDouble(dbData["INDUKTION"])* 1E3; // [H] to [mH]
				returnValue.StatorResistance = Convert.ToDouble(dbData["WIDERSTAND"]);
				returnValue.RatedCurrent = Convert.ToDouble(dbData["NENNSTROM"]);
				returnValue.MaximumCurrent = Convert.ToDouble(dbData["STROM_MAX"]);
				returnValue.RotationInertia = Convert.ToDouble(dbData["TRAEG_ROTO"]) / 1E4;
				returnValue.Emk = Convert.ToDouble(dbData["K_EMK"]);
				returnValue.TorqueConstant = Convert.ToDouble(dbData["DREHM_KONS"]);
				// Calculate the maximum acceleration
				returnValue.MaximumAcceleration = (
					(60.0 * Convert.ToDouble(dbData["SPITZ_MOM"])) /
					Convert.ToDouble(dbData["TRAEG_ROTO"]))
					* 1E4 / (2.0*Math.PI);
				
				returnValue.CurrentControlGain = Convert.ToDouble(dbData["P_CUR"]);
				returnValue.CurrentControlTime = Convert.ToDouble(dbData["T_CUR"]);
				returnValue.TMess = 1.0E-3 * Convert.ToDouble(dbData["T_MES"]);
				returnValue.Mro = Convert.ToDouble(dbData["MRO"]);
				returnValue.Mrn = Convert.ToDouble(dbData["MRN"]);
				returnValue.DrehMax = Convert.ToDouble(dbData["DREH_MAX"]);
				

				if (returnValue.Motortype == 1)
				{
					if (loadVoltage == 48.0)
					{
						returnValue.CurrentControlGain /= 2.0;
					}
					
					
					double n_Ind = (loadVoltage * 60.0) / (2.0 * Math.PI * returnValue.Emk);
					returnValue.MaximumVelocity = (loadVoltage == 0.0) ? Convert.ToDouble(dbData["DREH_MAX"]) : Math.Min(n_Ind, Convert.ToDouble(dbData["DREH_MAX"]));
				}
				else if (returnValue.Motortype == 2)
				{	// Calculation for EMK dependent velocity of a synchronous motor
					double n_Ind = 0.5 * efficiencyLoadVoltage * loadVoltage * 60.0 * Math.Sqrt(2.0) * 1.5 / (2.0 * Math.PI * returnValue.TorqueConstant);
					returnValue.MaximumVelocity = (loadVoltage == 0.0) ? Convert.ToDouble(dbData["DREH_MAX"]) : Math.Min(n_Ind, Convert.ToDouble(dbData["DREH_MAX"]));
				}
				else
				{
					returnValue.MaximumVelocity = Convert.ToDouble(dbData["DREH_MAX"]); 
				}

				returnValue.IdlingVelocity = 600;
				if (returnValue.TorqueConstant == 0.0)
				{
					returnValue.TorqueConstant = 0.166;
				}
			}
			catch(Exception e)
			{
				throw new DataAccessException("Motor '"+motorName+"' not found! "+e.Message);
			}
			return returnValue;
		}
		
		/// <summary>
		/// Return axis data from the database from specified values.
		/// </summary>
		/// <param name="axisType">The axis type</param>
		/// <param name="axisSize">The axis size</param>
		/// <param name="axisName">The axis name</param>
		/// <returns>The axis data</returns>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error occurs during query
		/// or the specified axis not found</exception>
		public AxisData QueryAxis(string axisType, string axisName, int axisSize)
		{
			return QueryAxis(axisType, axisName, axisSize, 0);
		}
		
		/// <summary>
		/// Return axis data from the database from specified values.
		/// </summary>
		/// <param name="axisType">The axis type</param>
		/// <param name="axisName">The axis name</param>
		/// <param name="axisSize">The axis size</param>
		/// <param name="axisLength">The axis length to query. Set to 0
		/// for not length related axis data</param>
		/// <returns>The axis data</returns>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error occurs during query
		/// or the specified axis not found</exception>
		public AxisData QueryAxis(string axisType, string axisName, int axisSize, int axisLength)
		{
			string axName;
			switch (axisType)
			{
				case "DMES":
				if (axisName.Length > 0)
				{
					axName = String.Format("{0}-{1}-%%-{2}", axisType, axisSize, axisName);
				}
				else
				{
					axName = String.Format("{0}-{1}-%%", axisType, axisSize);
				}
					break;
				case "EGSA":
					axName = String.Format("{0}-{1}-%%", axisType, axisSize);
					break;
				case "ERMB":
					axName = String.Format("{0}-{1}",axisType, axisSize);
					break;
				case "EHMB":
					axName = String.Format("{0}-{1}-%%", axisType, axisSize);
					break;
				case "EGSL": 
					axName = String.Format("{0}-{1}-%%-{2}", axisType, axisSize, axisName);
					break;
				case "ELGR-TB": 
					axName = String.Format("{0}-{1}-%%{2}", axisType, axisSize, axisName);
					break;
				case "EGSK": case "EGSP" :
					axName = String.Format("{0}-{1}-%%-{2}", axisType, axisSize, axisName);
					// earth equiped version in axis name
					if (axName.IndexOf("-S") != -1)
					{
						axName = axName.Replace("-S","-H-S");
					}
					else
					{
						axName = axName + "-H";
					}
					break;
				default :
				if (axisName.Length > 0)
				{
					axName = String.Format("{0}-{1}-%%-{2}", axisType, axisSize, axisName);
				}
				else
				{
					axName = String.Format("{0}-%%-{1}", axisType, axisSize);
				}
					break;
			}
			try
			{
				// Find axis details
				string tablePath = "SAP_CACOS";
				string sqlWhere = "SAP_CACOS.TYPECODE=\""+EscapeValue(axName)+"\"";
				string[] fields = new string[] { "SAP_CACOS.CACOS_DB" };
				int camName;
				if (axisType == "EGSA" && axisSize == 60)
				{
					switch(axisLength)
					{
						case 100: camName = 1147;break;
						case 200: camName = 1148;break;
						case 300: camName = 1149;break;
						default: camName = 1147;break;
					}
				}
				else
				{
					Hashtable dbData = this.GetData(tablePath, sqlWhere, fields);
					camName = Convert.ToInt32(dbData["CACOS_DB"]);
				}
				sqlWhere = "zyldat.NUMMER="+camName;
				tablePath = "zyldat";
				
				fields = new string[] { "zyldat.NUMMER",
						"zyldat.ACHS_DB",
						"zyldat.REIB_Z1",
						"zyldat.REIB_Z2",
						"zyldat.HUB_RES_AD",
						"zyldat.HUB_RES_LD",
						"zyldat.MEC_TYP",
						"zyldat.ZYL_DURCH",
						"zyldat.DRV_TYP",
						"zyldat.MIN_HUB",
						"zyldat.L_STP_AD"
					};
				Hashtable dbdat_zyl = this.GetData(tablePath, sqlWhere, fields);
				int achsNummer = Convert.ToInt32(dbdat_zyl["ACHS_DB"]);
				sqlWhere = "achdat.NUMMER="+achsNummer;
				tablePath = "achdat";
				fields = new string[] { "achdat.NUMMER",					
					"achdat.WIRK_DURCH",
					"achdat.SPINDEL_ST",
					"achdat.V_MAX_ACHS",
					"achdat.A_MAX_ZUL",
					"achdat.TRAEG_MOMA",
					"achdat.TRAEG_MOMB",
					"achdat.TRAEG_HUB",
					"achdat.STOER",
					"achdat.NULL_LAENG",
					"achdat.TRAEG_SP",
					"achdat.PHI_D",
					"achdat.PHI_L",
					"achdat.PHI_S",
					"achdat.DEHNUNG_ZR",
					"achdat.MASSE_KOLB",
					"achdat.MASSE_STAN",
					"achdat.F_MAX_X",
					"achdat.F_DAUER",
					"achdat.M_MAX_K",
					"achdat.ERMB_I",
					"achdat.ACHS_PPV",
					"achdat.XSI_ZR",
					"achdat.LAENG_L06",
					"achdat.LAENG_L13",
					"achdat.LAENG_L14",
					"achdat.C_STEIF",
                    "achdat.EIG_BIEG",
                    "achdat.S1_BIEG",
                    "achdat.E_MOD",
                    "achdat.RHO_MAT"
				};
				Hashtable dbdat_ach = this.GetData(tablePath, sqlWhere, fields);

				AxisData returnValue = new AxisData();
                //
                // fill struct DbAchse = matching data from database
                //
                SimulationManager.sDbAchse DbAchse;
                DbAchse = new SimulationManager.sDbAchse();

				DbAchse.MEC_TYP = Convert.ToInt32(dbdat_zyl["MEC_TYP"]);
				DbAchse.ZYL_DURCH = Convert.ToInt32(dbdat_zyl["ZYL_DURCH"]);
				DbAchse.NULL_LAENG = Convert.ToDouble(dbdat_ach["NULL_LAENG"]) / 1000.0;
				DbAchse.LAENG_L13 = Convert.ToDouble(dbdat_ach["LAENG_L13"]) / 1000.0;
				DbAchse.LAENG_L14 = Convert.ToDouble(dbdat_ach["LAENG_L14"]) / 1000.0;
				DbAchse.LAENG_L06 = Convert.ToDouble(dbdat_ach["LAENG_L06"]) / 1000.0;
				DbAchse.HUB_RES_AD = Convert.ToDouble(dbdat_zyl["HUB_RES_AD"]) / 1000.0;
				DbAchse.HUB_RES_LD = Convert.ToDouble(dbdat_zyl["HUB_RES_LD"]) / 1000.0;
				DbAchse.WIRK_DURCH = Convert.ToDouble(dbdat_ach["WIRK_DURCH"]) / 1000.0;
				DbAchse.F_DAUER = Convert.ToDouble(dbdat_ach["F_DAUER"]);
				DbAchse.M_MAX_K = Convert.ToDouble(dbdat_ach["M_MAX_K"]);
				DbAchse.ERMB_I = Convert.ToDouble(dbdat_ach["ERMB_I"]);
				DbAchse.ACHS_PPV = Convert.ToDouble(dbdat_ach["ACHS_PPV"]);
				DbAchse.SPINDEL_ST = Convert.ToDouble(dbdat_ach["SPINDEL_ST"]) / 1000.0;
				if (DbAchse.MEC_TYP == 5)
				{
					DbAchse.TRAEG_HUB = Convert.ToDouble(dbdat_ach["TRAEG_HUB"]) / 1000000.0;
				}
				else
				{
					DbAchse.TRAEG_HUB = Convert.ToDouble(dbdat_ach["TRAEG_HUB"]);
				}
				DbAchse.TRAEG_MOMA = Convert.ToDouble(dbdat_ach["TRAEG_MOMA"]) / 1000000.0;
				DbAchse.TRAEG_MOMB = Convert.ToDouble(dbdat_ach["TRAEG_MOMB"]) / 1000000.0;
				DbAchse.TRAEG_SP = Convert.ToDouble(dbdat_ach["TRAEG_SP"]) / 1000000.0;
				DbAchse.C_STEIF = Convert.ToDouble(dbdat_ach["C_STEIF"]);
				DbAchse.XSI_ZR = Convert.ToDouble(dbdat_ach["XSI_ZR"]);
				if (DbAchse.MEC_TYP == 2)
				{
					DbAchse.MASSE_KOLB = Convert.ToDouble(dbdat_ach["MASSE_KOLB"]) * 0.0001;
				}
				else
				{
					DbAchse.MASSE_KOLB = Convert.ToDouble(dbdat_ach["MASSE_KOLB"]);
				}
				DbAchse.MASSE_STAN = Convert.ToDouble(dbdat_ach["MASSE_STAN"]);
				DbAchse.REIB_Z1 = Convert.ToDouble(dbdat_zyl["REIB_Z1"]);
				DbAchse.REIB_Z2 = Convert.ToDouble(dbdat_zyl["REIB_Z2"]);

                //
				// end of DbAchse
                //

				returnValue.DbAchse = DbAchse; // set for global use
				
				returnValue.AxisNumber = Convert.ToInt32(dbdat_zyl["NUMMER"]);
				returnValue.AxisType = axisType;
				returnValue.AxisName = axisName;
				returnValue.AxisSize = axisSize;
				returnValue.AxisLength = axisLength;
				returnValue.MaximumVelocity = Convert.ToDouble(dbdat_ach["V_MAX_ACHS"]) * 1000.0;
				returnValue.MaximumAcceleration = Convert.ToDouble(dbdat_ach["A_MAX_ZUL"]) * 1000.0;
				returnValue.StoerMmaxdB = Convert.ToDouble(dbdat_ach["STOER"]);

				returnValue.PhaseDrive = Convert.ToDouble(dbdat_ach["PHI_D"]);
				returnValue.PhaseLoad = Convert.ToDouble(dbdat_ach["PHI_L"]);
				returnValue.PhaseSlide = Convert.ToDouble(dbdat_ach["PHI_S"]);
				returnValue.ReferenceGain = Convert.ToDouble(dbdat_ach["DEHNUNG_ZR"]);;
				returnValue.SlideWeight = Convert.ToDouble(dbdat_ach["MASSE_KOLB"]);
				returnValue.MaximumForce = Convert.ToDouble(dbdat_ach["F_MAX_X"]);
				returnValue.Stiffness = Convert.ToDouble(dbdat_ach["C_STEIF"]);

				// Mechanic
				if (DbAchse.MEC_TYP == 4 || DbAchse.MEC_TYP == 6)
				{
					returnValue.SpindelAxis = false;
					returnValue.Linear = true;
					double DurchMax = Convert.ToDouble(dbdat_ach["WIRK_DURCH"]) / 1000.0;
					returnValue.TSpez = Convert.ToDouble(dbdat_ach["TRAEG_HUB"]) * DurchMax * DurchMax / 4.0;
					returnValue.MomentOfInertia = (Convert.ToDouble(dbdat_ach["TRAEG_MOMA"]) + Convert.ToDouble(dbdat_ach["TRAEG_MOMB"])) / 1E5;
					double l_st_eff = Convert.ToDouble(dbdat_ach["LAENG_L13"]) + Convert.ToDouble(dbdat_ach["LAENG_L14"]) +
						Convert.ToDouble(dbdat_zyl["HUB_RES_AD"]) + Convert.ToDouble(dbdat_zyl["L_STP_AD"]);
					returnValue.ZeroLength = ((4.0 * l_st_eff + Math.PI * Convert.ToDouble(dbdat_ach["WIRK_DURCH"])) / 1000);
					returnValue.Inductance06 = Convert.ToDouble(dbdat_ach["LAENG_L06"]);
				}
				else if (DbAchse.MEC_TYP == 2)
				{
					returnValue.SpindelAxis = false;
					returnValue.Linear = false;
					returnValue.TSpez = Convert.ToDouble(dbdat_ach["TRAEG_HUB"]) / 100000.0;
					returnValue.MomentOfInertia = Convert.ToDouble(dbdat_ach["TRAEG_SP"]) / 100000.0;
				}
				else
				{
					returnValue.SpindelAxis = true;
					returnValue.Linear = true;
					returnValue.TSpez = Convert.ToDouble(dbdat_ach["TRAEG_HUB"]) / 100000.0;
					returnValue.MomentOfInertia = Convert.ToDouble(dbdat_ach["TRAEG_SP"]) / 100000.0;
				}
				// Feedconstant
				if (!returnValue.Linear)
				{
					returnValue.FeedConstant = 1.0;
				}
				else if (returnValue.SpindelAxis)
				{
					returnValue.FeedConstant = Convert.ToDouble(dbdat_ach["SPINDEL_ST"]);
				}
				else
				{
					returnValue.FeedConstant = Math.PI * Convert.ToDouble(dbdat_ach["WIRK_DURCH"]);
				}

				returnValue.Bandwidth = 1E-9;
				returnValue.ReibZ2 = Convert.ToDouble(dbdat_zyl["REIB_Z2"]);
				returnValue.DampingRatio = Convert.ToDouble(dbdat_ach["XSI_ZR"]);
				returnValue.DriveType = Convert.ToInt32(dbdat_zyl["DRV_TYP"]);
				returnValue.MiniumWorkingStroke = Convert.ToInt32(dbdat_zyl["MIN_HUB"]);
				returnValue.EigenValueFlexuralVibration = Convert.ToDouble(dbdat_ach["EIG_BIEG"]);
				returnValue.SafetyFactorFlexuralVibration = Convert.ToDouble(dbdat_ach["S1_BIEG"]);
				returnValue.EModuleSteel = Convert.ToDouble(dbdat_ach["E_MOD"]);
				returnValue.MaterialDensity = Convert.ToDouble(dbdat_ach["RHO_MAT"]);

				return returnValue;
			}
			catch(DataAccessException e)
			{
				throw new DataAccessException("Axis '"+axName+"' not found! "+e.Message);
			}
		}

		/// <summary>
		/// Get the controller parameters from database
		/// </summary>
		/// <param name="controllerName">The name of the controller to get parameters for</param>
		/// <returns>Controller data or null if no controller found</returns>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error during query
		/// or specified controller not found</exception>
		public ControllerData QueryController(string controllerName)
		{
			// Build the table and where clause
			string tablePath = "control";
			string sqlWhere = "control.CONT_NAME=\""+EscapeValue(controllerName)+"\"";
			string[] fields = new string[] { "control.NUMMER",
						   "control.I_MAX",
						   "control.I_NENN",
						   "control.R_INTERN",
						   "control.TS_I",
						   "control.TS_V",
						   "control.TS_S",
						   "control.KV_MIN",
						   "control.KV_MAX",
						   "control.KV_N",
						   "control.TNV_MIN",
						   "control.TNV_MAX",
						   "control.TNV_N",
						   "control.TV_STROM",
						   "control.K_STROM",
						   "control.K_DREH",
						   "control.K_LAGE",
						   "control.ZKS",
						   "control.WIRK_ZKS"
			};
			try
			{
				Hashtable dbData = this.GetData(tablePath, sqlWhere, fields);			

				// Calculate the controller values
				ControllerData returnValue = new ControllerData();
				returnValue.ControllerName = controllerName;
				returnValue.ControllerNumber = Convert.ToInt32(dbData["NUMMER"]);
				
				returnValue.MaximumCurrent = Convert.ToDouble(dbData["I_MAX"]);
				returnValue.RatedCurrent = Convert.ToDouble(dbData["I_NENN"]);
				returnValue.InternalResistance = Convert.ToDouble(dbData["R_INTERN"]);
				
				// Needed to multiply the sampling times with 1E-6
				returnValue.SamplingTimeCurrent = (Convert.ToDouble(dbData["TS_I"]) +
					Convert.ToDouble(dbData["TV_STROM"])) / 1E6;
				returnValue.SamplingTimeVelocity = Convert.ToDouble(dbData["TS_V"]) / 1E6;
				returnValue.SamplingTimePosition = Convert.ToDouble(dbData["TS_S"]) / 1E6;
				returnValue.KvMinimum = Convert.ToDouble(dbData["KV_MIN"]);
				returnValue.KvMaximum = Convert.ToDouble(dbData["KV_MAX"]);
				returnValue.VelocityGain = Convert.ToDouble(dbData["KV_N"]);
				returnValue.TnvMinimum = Convert.ToDouble(dbData["TNV_MIN"]);
				returnValue.TnvMaximum = Convert.ToDouble(dbData["TNV_MAX"]);
				returnValue.VelocityIntegralTime = Convert.ToDouble(dbData["TNV_N"]);
				returnValue.KStrom = Convert.ToDouble(dbData["K_STROM"]);
				returnValue.KDreh = Convert.ToDouble(dbData["K_DREH"]);
				returnValue.KLage = Convert.ToDouble(dbData["K_LAGE"]);
				returnValue.LoadVoltage = Convert.ToDouble(dbData["ZKS"]);
				returnValue.EfficiencyLoadVoltage = Convert.ToDouble(dbData["WIRK_ZKS"]);
				

				return returnValue;
			}
			catch(DataAccessException e)
			{
				throw new DataAccessException("Controller '"+controllerName+"' not found! "+e.Message);
			}
		}

		/// <summary>
		/// Load the dependency dlls for the database interface dll
		/// </summary>
		/// <param name="pluginPath">Path to the directory holding the dlls</param>
		public static void LoadDependencies( string pluginPath )
		{
			//Load dependencies
			DependencyLoader.LoadDll(pluginPath, "msvcr71.dll");
			DependencyLoader.LoadDll(pluginPath, "msvcp71.dll");
			DependencyLoader.LoadDll(pluginPath, "DADLL16.DLL");
		}

		/// <summary>
		/// Reads data of the database with the given parameters.
		/// </summary>
		/// <param name="tables">Comma separated list of tables to use</param>
		/// <param name="query">The where clause to use for the query</param>
		/// <param name="fields">The fields to return</param>
		/// <returns>The SQL result as dictionary <fieldname.string, value.double></returns>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error</exception>
		public Hashtable GetData(string tables, string query, string[] fields)
		{
			double[] SQLResult = new double[fields.Length];

			string resultStrings = "";
			for (int i = 0; i < fields.Length; i++)
			{
				if (i > 0)
				{
					resultStrings += ", " + fields[i]; 
				}
				else
				{
					resultStrings = fields[i];
				}
			}
			
			int rows = GetData(query, tables, resultStrings, SQLResult, SQLResult.Length, true, dataInstance);
			
			if (rows > 0)
			{
				// Return results

				Hashtable dataHashTable = new Hashtable();
				for (int i = 0; i < fields.Length; i++)
				{
					string fieldName = fields[i];
					string[] arrSplitted = fieldName.Split('.');
					// Clean up fieldnames to remove table name
					if (arrSplitted.Length > 1)
					{
						fieldName = arrSplitted[1];
					}
					dataHashTable[fieldName] = SQLResult[i];
				}
				return dataHashTable;
			}
			else throw new DataAccessException("Error code: "+rows);
		}
		#region Database Open/Close methods
		/// <summary>
		/// Open database if not already opened
		/// </summary>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error</exception>
		public void OpenDatabase()
		{

			if (dataInstance == -1)
				{
				// Open database 
				int instance = OpenDb(databasePath);
				if (instance < 0)
				{
					throw new DataAccessException("Database open failed. Error code: " + instance);
				}
				dataInstance = instance;
			}

		}

		/// <summary>
		/// Closes the database (if opened for data access bejond the scope of this class).
		/// </summary>
		/// <exception cref="DataAccessException">Throws DataAccessException if any error</exception>
		public void CloseDatabase()
		{
			if (dataInstance != -1)
			{
				CloseDb(dataInstance);
				dataInstance = -1;
			}
		}

        public void GetMechanicCurrent(ref double maxCurrent, ref double ratedCurrent, AxisData axisData, MotorData motorData,
                                    double gearRatio, double maxAcceleration, double minCurrent, bool gearCorrection)
        {
            // Pass through to inner class
            CurrentCalculation.GetMechanicCurrent(ref maxCurrent, ref ratedCurrent, axisData, motorData
            , gearRatio, maxAcceleration, minCurrent, gearCorrection);
        }
				
		#endregion
	}
}
