/*
 * Static request wrappers for catalog, drive-parameter and monitoring operations sent over an
 * SdrBase connection. Each operation has one numeric code and three methods. The blocking method
 * writes the argument into an SdrWriter, sends it with aSdr.Call and decodes the reply. The Begin
 * method sends the same request with aSdr.BeginCall and returns at once, and the End method
 * decodes a reply fetched with aSdr.EndCall. If a delegate is given, a private callback decodes
 * the asynchronous reply and calls NotifySuccess or NotifyException, passing the caller's user
 * data back.
 */
using System;
using System.Net;
using ToolsCommSvcDotNet;

namespace Evvario.Communication.Sdr
{
	/// <summary>
	/// The class holds no state of its own: every method is static and works only through the
	/// SdrBase it is given, so any sharing between calls happens inside that object. For each
	/// operation the code and the final boolean flag appear twice, once in the blocking call and
	/// once in the Begin call. They must be changed together, or the two forms send different
	/// requests.
	/// </summary>
	public class UosSdrCatalog
	{
		//interface defs

		public static bool catSeekByName(SDRCatSeekNameParam_1 aArg, out SDRCatPosRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Blocking form of operation code 500. The writer comes from aSdr, so the request is
			// built for the connection that will send it. The nested using blocks dispose the
			// writer and the reply reader even when Call or decoding throws. An exception reaches
			// the caller with no result.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				// aArg writes its own fields into the request and is the only thing written. It
				// must not be null and must be fully filled in before this call, since Write is
				// invoked on it directly.
				aArg.Write(wtr);
				// Call sends the request to aStation under code 500 and returns a reader over the
				// reply. BegincatSeekByName passes the same code and the same false flag, so both
				// forms issue an identical request.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 500, false))
				{
					// The result object is created only after a reply reader exists; if Call
					// throws, the method ends before any result is produced.
					oRes = new SDRCatPosRet_1();
					// Read fills the new SDRCatPosRet_1 from the reader; the reader must be
					// positioned at the start of the reply, which holds here because nothing else
					// has read from it.
					oRes.Read(rdr);
					// EndReading's verdict becomes the return value. On false, oRes still holds
					// whatever Read decoded, so callers must check the bool before trusting oRes.
					// The asynchronous callback turns the same false into a
					// ProtocolViolationException instead.
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSeekByName(SDRCatSeekNameParam_1 aArg, SdrBase aSdr, int aStation, IcatSeekByNameDelegate aDelegate, int aUserdata)
		{
			// Asynchronous form of code 500. With a null delegate the callback stays null and null
			// is passed to BeginCall, so no handler from this class is attached to the reply. The
			// caller must then collect the reply some other way, such as EndcatSeekByName.
			catSeekByNameCallback clb = null;
			if (aDelegate != null)
			{
				// The callback keeps aSdr as well as the delegate, because decoding the later
				// reply needs aSdr to check the result code and create a reader.
				clb = new catSeekByNameCallback(aDelegate, aSdr);
			}

			// The writer is disposed as soon as BeginCall returns, so BeginCall has to take the
			// request bytes before it returns. No reply is read in this method.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// aUserdata is passed through untouched and comes back as aUserData in
				// NotifySuccess or NotifyException. The int from BeginCall is returned unchanged
				// to the caller.
				return aSdr.BeginCall(wtr, aStation, 500, clb, aUserdata, false);
			}
		}

		public static bool EndcatSeekByName(out SDRCatPosRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Decodes the reply of a call started with BegincatSeekByName, found through the
			// message number the caller passes in. Exceptions from EndCall or Read propagate, and
			// the reader is disposed either way.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				// Decoding mirrors the blocking form step for step, so both paths yield the same
				// SDRCatPosRet_1 for the same reply.
				oRes = new SDRCatPosRet_1();
				oRes.Read(rdr);
				// As in the blocking form, false from EndReading is returned rather than thrown.
				return rdr.EndReading();
			}
		}

		public static bool catSeekByDirection(SDRCatSeekDirParam_1 aArg, out SDRCatPosRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Same shape as catSeekByName, but the argument is an SDRCatSeekDirParam_1 sent under
			// code 501. The reply type SDRCatPosRet_1 is the one both name-based seeks use, so all
			// three seek results can be handled by the same code.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 501 with flag false, matching BegincatSeekByDirection.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 501, false))
				{
					oRes = new SDRCatPosRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSeekByDirection(SDRCatSeekDirParam_1 aArg, SdrBase aSdr, int aStation, IcatSeekByDirectionDelegate aDelegate, int aUserdata)
		{
			// Starts code 501 without waiting. A catSeekByDirectionCallback exists only when a
			// delegate is supplied; otherwise BeginCall receives null.
			catSeekByDirectionCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSeekByDirectionCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 501, clb, aUserdata, false);
			}
		}

		public static bool EndcatSeekByDirection(out SDRCatPosRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 501 by message number. The bool comes from EndReading alone and says
			// nothing about the content of SDRCatPosRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatPosRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catSeekByMappingName(SDRCatSeekNameParam_1 aArg, out SDRCatPosRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Takes the same SDRCatSeekNameParam_1 as catSeekByName; only the code, 502 instead of
			// 500, separates the two requests. Calling the wrong one sends the same argument to a
			// different operation without any compile-time error.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 502 with flag false; BegincatSeekByMappingName must keep both values
				// identical.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 502, false))
				{
					oRes = new SDRCatPosRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSeekByMappingName(SDRCatSeekNameParam_1 aArg, SdrBase aSdr, int aStation, IcatSeekByMappingNameDelegate aDelegate, int aUserdata)
		{
			// Non-blocking form of code 502. It has its own callback and delegate types even
			// though the reply type matches the other seeks, because each Begin method accepts
			// only its own delegate interface.
			catSeekByMappingNameCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSeekByMappingNameCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 502, clb, aUserdata, false);
			}
		}

		public static bool EndcatSeekByMappingName(out SDRCatPosRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// End counterpart for code 502; it decodes SDRCatPosRet_1 exactly as the blocking form
			// does.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatPosRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetNodeInfo(SDRCatPosParam aArg, out SDRCatInfoRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Sends an SDRCatPosParam under code 503 and decodes SDRCatInfoRet_1. The same
			// argument type serves every per-node query coded 503 to 507 and catGetAllSubNodes.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 503, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 503, false))
				{
					oRes = new SDRCatInfoRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetNodeInfo(SDRCatPosParam aArg, SdrBase aSdr, int aStation, IcatGetNodeInfoDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 503. The delegate check comes before any request data is written,
			// and the resulting callback or null goes to BeginCall with the request.
			catGetNodeInfoCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetNodeInfoCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 503, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetNodeInfo(out SDRCatInfoRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Reads SDRCatInfoRet_1 from the reply of a code 503 call identified by aMsgNo.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatInfoRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetNodeName(SDRCatPosParam aArg, out SDRCatNodeNameRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Per-node query coded 504 that returns SDRCatNodeNameRet_1. It is built like
			// catGetNodeInfo, differing only in code and result type.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 504, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 504, false))
				{
					oRes = new SDRCatNodeNameRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetNodeName(SDRCatPosParam aArg, SdrBase aSdr, int aStation, IcatGetNodeNameDelegate aDelegate, int aUserdata)
		{
			// Starts code 504 asynchronously; the returned int comes straight from BeginCall.
			catGetNodeNameCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetNodeNameCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 504, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetNodeName(out SDRCatNodeNameRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 504 by message number and decodes SDRCatNodeNameRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatNodeNameRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetNodeSize(SDRCatPosParam aArg, out SDRCatIntRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 505 with SDRCatIntRet_1 as reply. catGetNodeType, catGetSubNodeCount and both
			// PerformSync operations decode the same type, so what its content means depends on
			// which operation produced it.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 505, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 505, false))
				{
					oRes = new SDRCatIntRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetNodeSize(SDRCatPosParam aArg, SdrBase aSdr, int aStation, IcatGetNodeSizeDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 505; the delegate, if any, receives SDRCatIntRet_1 through
			// catGetNodeSizeCallback.
			catGetNodeSizeCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetNodeSizeCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 505, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetNodeSize(out SDRCatIntRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 505; reading and return value follow the blocking form.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatIntRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetNodeType(SDRCatPosParam aArg, out SDRCatIntRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 506 uses the same argument and reply types as catGetNodeSize, so only the code
			// tells the two requests apart.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 506, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 506, false))
				{
					oRes = new SDRCatIntRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetNodeType(SDRCatPosParam aArg, SdrBase aSdr, int aStation, IcatGetNodeTypeDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 506; a null delegate means no callback object is created.
			catGetNodeTypeCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetNodeTypeCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 506, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetNodeType(out SDRCatIntRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Decodes SDRCatIntRet_1 for a code 506 call.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatIntRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetSubNodeCount(SDRCatPosParam aArg, out SDRCatIntRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 507 is the last of the SDRCatPosParam queries that return SDRCatIntRet_1.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 507, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 507, false))
				{
					oRes = new SDRCatIntRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetSubNodeCount(SDRCatPosParam aArg, SdrBase aSdr, int aStation, IcatGetSubNodeCountDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 507; aUserdata is handed to BeginCall unchanged.
			catGetSubNodeCountCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetSubNodeCountCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 507, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetSubNodeCount(out SDRCatIntRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 507 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatIntRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetSubNodes(SDRCatPosItorParam aArg, out SDRCatInfosRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 508 takes an SDRCatPosItorParam rather than SDRCatPosParam and decodes
			// SDRCatInfosRet_1. Whatever fields the argument writes go into this single request.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 508, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 508, false))
				{
					oRes = new SDRCatInfosRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetSubNodes(SDRCatPosItorParam aArg, SdrBase aSdr, int aStation, IcatGetSubNodesDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 508, delivering SDRCatInfosRet_1 to the delegate.
			catGetSubNodesCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetSubNodesCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 508, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetSubNodes(out SDRCatInfosRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 508 and decodes SDRCatInfosRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatInfosRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetAllSubNodes(SDRCatPosParam aArg, out SDRCatAllInfosRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Takes the plain SDRCatPosParam and decodes SDRCatAllInfosRet_1 under code 519,
			// numbered apart from the 500 to 510 run.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Unlike the codes from 500 to 510, this call passes true as the last argument. In
				// this class the flag is true only for codes 511, 512, 519, 520, 521, 522 and 586.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 519, true))
				{
					oRes = new SDRCatAllInfosRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetAllSubNodes(SDRCatPosParam aArg, SdrBase aSdr, int aStation, IcatGetAllSubNodesDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 519.
			catGetAllSubNodesCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetAllSubNodesCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// The flag is true here too, keeping the asynchronous request identical to
				// catGetAllSubNodes.
				return aSdr.BeginCall(wtr, aStation, 519, clb, aUserdata, true);
			}
		}

		public static bool EndcatGetAllSubNodes(out SDRCatAllInfosRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 519 and decodes SDRCatAllInfosRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatAllInfosRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetNodeInfoRecursive_FilterTypes(SDRCatFilterTypesParam_1 aArg, out SDRCatInfoTreeRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 520 sends an SDRCatFilterTypesParam_1 and decodes SDRCatInfoTreeRet_1.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 520 with the flag true, matching the Begin form.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 520, true))
				{
					oRes = new SDRCatInfoTreeRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetNodeInfoRecursive_FilterTypes(SDRCatFilterTypesParam_1 aArg, SdrBase aSdr, int aStation, IcatGetNodeInfoRecursive_FilterTypesDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 520, whose callback decodes SDRCatInfoTreeRet_1.
			catGetNodeInfoRecursive_FilterTypesCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetNodeInfoRecursive_FilterTypesCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true as in the blocking form.
				return aSdr.BeginCall(wtr, aStation, 520, clb, aUserdata, true);
			}
		}

		public static bool EndcatGetNodeInfoRecursive_FilterTypes(out SDRCatInfoTreeRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 520 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatInfoTreeRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetNodeValue(SDRCatPosReadParam aArg, out SDRCatRawValueRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 509 reads from an SDRCatPosReadParam into SDRCatRawValueRet_1. The same
			// argument type serves catGetLongNodeValue (511) and catGetStructNodeValue (514),
			// which differ in code and reply type, and for 511 also in the flag.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 509, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 509, false))
				{
					oRes = new SDRCatRawValueRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetNodeValue(SDRCatPosReadParam aArg, SdrBase aSdr, int aStation, IcatGetNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 509.
			catGetNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 509, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetNodeValue(out SDRCatRawValueRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 509 and decodes SDRCatRawValueRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatRawValueRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catSetNodeValue(SDRCatRawValue_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 510 sends an SDRCatRawValue_1. The reply has no result object, only an enum
			// value.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 510, false))
				{
					 // ReadEnum is given the SDRCatResult type and its value is cast back. The
					 // bool returned next still comes from EndReading and is separate from
					 // whatever the SDRCatResult value reports.
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSetNodeValue(SDRCatRawValue_1 aArg, SdrBase aSdr, int aStation, IcatSetNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 510; its callback reads the enum instead of a result object.
			catSetNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSetNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 510, clb, aUserdata, false);
			}
		}

		public static bool EndcatSetNodeValue(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 510, reading the single SDRCatResult as the blocking form does.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catGetLongNodeValue(SDRCatPosReadParam aArg, out SDRCatLongRawValueRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 511 decodes SDRCatLongRawValueRet_1 from the same SDRCatPosReadParam argument
			// as catGetNodeValue.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 511 is sent with the flag true, unlike code 509.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 511, true))
				{
					oRes = new SDRCatLongRawValueRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetLongNodeValue(SDRCatPosReadParam aArg, SdrBase aSdr, int aStation, IcatGetLongNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 511.
			catGetLongNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetLongNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true, the same as in catGetLongNodeValue.
				return aSdr.BeginCall(wtr, aStation, 511, clb, aUserdata, true);
			}
		}

		public static bool EndcatGetLongNodeValue(out SDRCatLongRawValueRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 511 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatLongRawValueRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catSetLongNodeValue(SDRCatLongRawValue_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 512 writes an SDRCatLongRawValue_1. Like every catSet method in this class, it
			// reads back only an SDRCatResult.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 512 with the flag true.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 512, true))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSetLongNodeValue(SDRCatLongRawValue_1 aArg, SdrBase aSdr, int aStation, IcatSetLongNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 512.
			catSetLongNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSetLongNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true, matching the blocking form.
				return aSdr.BeginCall(wtr, aStation, 512, clb, aUserdata, true);
			}
		}

		public static bool EndcatSetLongNodeValue(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 512, reading one SDRCatResult.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catSetAndSaveNodeValue(SDRCatRawValue_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Takes the same SDRCatRawValue_1 as catSetNodeValue and returns the same
			// SDRCatResult. In the request, code 513 instead of 510 is the only difference.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 513, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 513, false))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSetAndSaveNodeValue(SDRCatRawValue_1 aArg, SdrBase aSdr, int aStation, IcatSetAndSaveNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 513.
			catSetAndSaveNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSetAndSaveNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 513, clb, aUserdata, false);
			}
		}

		public static bool EndcatSetAndSaveNodeValue(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 513 with the same enum read as catSetNodeValue.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catPrintNodeValueL(SDRCatPrintNodeParam_1 aArg, out SDRCatStringLRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 522 sends an SDRCatPrintNodeParam_1 and decodes SDRCatStringLRet_1.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true for code 522.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 522, true))
				{
					oRes = new SDRCatStringLRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatPrintNodeValueL(SDRCatPrintNodeParam_1 aArg, SdrBase aSdr, int aStation, IcatPrintNodeValueLDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 522.
			catPrintNodeValueLCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catPrintNodeValueLCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true, matching catPrintNodeValueL.
				return aSdr.BeginCall(wtr, aStation, 522, clb, aUserdata, true);
			}
		}

		public static bool EndcatPrintNodeValueL(out SDRCatStringLRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 522 and decodes SDRCatStringLRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatStringLRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetStructNodeValue(SDRCatPosReadParam aArg, out SDRCatStructValueRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Single-node struct read, code 514: SDRCatPosReadParam goes out and
			// SDRCatStructValueRet_1 comes back.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 514 with flag false, whereas the plural catGetStructNodeValues uses 521
				// with true.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 514, false))
				{
					oRes = new SDRCatStructValueRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetStructNodeValue(SDRCatPosReadParam aArg, SdrBase aSdr, int aStation, IcatGetStructNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 514.
			catGetStructNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetStructNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 514, clb, aUserdata, false);
			}
		}

		public static bool EndcatGetStructNodeValue(out SDRCatStructValueRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 514 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatStructValueRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catGetStructNodeValues(SDRCatPosReadParams aArg, out SDRCatStructValuesRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Plural form: it takes SDRCatPosReadParams and decodes SDRCatStructValuesRet_1 under
			// code 521.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 521 with the flag true.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 521, true))
				{
					oRes = new SDRCatStructValuesRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatGetStructNodeValues(SDRCatPosReadParams aArg, SdrBase aSdr, int aStation, IcatGetStructNodeValuesDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 521.
			catGetStructNodeValuesCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catGetStructNodeValuesCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true, matching the blocking form.
				return aSdr.BeginCall(wtr, aStation, 521, clb, aUserdata, true);
			}
		}

		public static bool EndcatGetStructNodeValues(out SDRCatStructValuesRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 521 and decodes SDRCatStructValuesRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatStructValuesRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catSetStructNodeValue(SDRCatStructValue_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 515 writes an SDRCatStructValue_1 and reads back only an SDRCatResult.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 515, false))
				{
					 // Enum reply, read as in the other setters; EndReading decides the bool.
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSetStructNodeValue(SDRCatStructValue_1 aArg, SdrBase aSdr, int aStation, IcatSetStructNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 515.
			catSetStructNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSetStructNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 515, clb, aUserdata, false);
			}
		}

		public static bool EndcatSetStructNodeValue(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 515 with a single enum read.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catSetAndSaveStructNodeValue(SDRCatStructValue_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Same argument and result types as catSetStructNodeValue; the request differs only in
			// its code, 516.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 516, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 516, false))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSetAndSaveStructNodeValue(SDRCatStructValue_1 aArg, SdrBase aSdr, int aStation, IcatSetAndSaveStructNodeValueDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 516.
			catSetAndSaveStructNodeValueCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSetAndSaveStructNodeValueCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 516, clb, aUserdata, false);
			}
		}

		public static bool EndcatSetAndSaveStructNodeValue(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 516 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catPerformSyncIoOperation(SDRCatPosIoOperation_1 aArg, out SDRCatIntRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 560 sends an SDRCatPosIoOperation_1 and decodes the shared SDRCatIntRet_1.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 560, flag false. Whether the call blocks depends only on Call, not on the
				// operation's name.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 560, false))
				{
					oRes = new SDRCatIntRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatPerformSyncIoOperation(SDRCatPosIoOperation_1 aArg, SdrBase aSdr, int aStation, IcatPerformSyncIoOperationDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 560; it sends the same request without waiting for the reply.
			catPerformSyncIoOperationCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catPerformSyncIoOperationCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 560, clb, aUserdata, false);
			}
		}

		public static bool EndcatPerformSyncIoOperation(out SDRCatIntRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 560 and decodes SDRCatIntRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatIntRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catPerformSyncFwuOperation(SDRCatFwuOperation_1 aArg, out SDRCatIntRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 561 sends an SDRCatFwuOperation_1 and decodes SDRCatIntRet_1 as code 560 does.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 561, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 561, false))
				{
					oRes = new SDRCatIntRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatPerformSyncFwuOperation(SDRCatFwuOperation_1 aArg, SdrBase aSdr, int aStation, IcatPerformSyncFwuOperationDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 561.
			catPerformSyncFwuOperationCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catPerformSyncFwuOperationCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 561, clb, aUserdata, false);
			}
		}

		public static bool EndcatPerformSyncFwuOperation(out SDRCatIntRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 561 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatIntRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catReadDriveParam(SDRCatReadDriveParamIn_1 aArg, out SDRCatReadDriveParamOut_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 570 is the first of five drive-parameter operations coded 570 to 574. It pairs
			// SDRCatReadDriveParamIn_1 with SDRCatReadDriveParamOut_1.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 570, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 570, false))
				{
					oRes = new SDRCatReadDriveParamOut_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatReadDriveParam(SDRCatReadDriveParamIn_1 aArg, SdrBase aSdr, int aStation, IcatReadDriveParamDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 570.
			catReadDriveParamCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catReadDriveParamCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 570, clb, aUserdata, false);
			}
		}

		public static bool EndcatReadDriveParam(out SDRCatReadDriveParamOut_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 570 and decodes SDRCatReadDriveParamOut_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatReadDriveParamOut_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catReadDriveParams(SDRCatReadDriveParamsIn_1 aArg, out SDRCatReadDriveParamsOut_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 571 pairs SDRCatReadDriveParamsIn_1 with SDRCatReadDriveParamsOut_1, separate
			// types from the single-parameter read.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 571, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 571, false))
				{
					oRes = new SDRCatReadDriveParamsOut_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatReadDriveParams(SDRCatReadDriveParamsIn_1 aArg, SdrBase aSdr, int aStation, IcatReadDriveParamsDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 571.
			catReadDriveParamsCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catReadDriveParamsCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 571, clb, aUserdata, false);
			}
		}

		public static bool EndcatReadDriveParams(out SDRCatReadDriveParamsOut_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 571 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatReadDriveParamsOut_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catWriteDriveParam(SDRCatWriteDriveParamIn_1 aArg, out SDRCatWriteDriveParamOut_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 572 returns an SDRCatWriteDriveParamOut_1 object rather than the SDRCatResult
			// enum the catSet methods return, so its status is read from the decoded object.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 572, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 572, false))
				{
					oRes = new SDRCatWriteDriveParamOut_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatWriteDriveParam(SDRCatWriteDriveParamIn_1 aArg, SdrBase aSdr, int aStation, IcatWriteDriveParamDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 572.
			catWriteDriveParamCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catWriteDriveParamCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 572, clb, aUserdata, false);
			}
		}

		public static bool EndcatWriteDriveParam(out SDRCatWriteDriveParamOut_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 572 and decodes SDRCatWriteDriveParamOut_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatWriteDriveParamOut_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catReadDriveParamSet(SDRCatRWDriveParamSetIn_1 aArg, out SDRCatRWDriveParamSetOut_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 573 uses SDRCatRWDriveParamSetIn_1 and SDRCatRWDriveParamSetOut_1, the same
			// pair as catWriteDriveParamSet.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 573, flag false. The code alone separates this read from the write coded
				// 574.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 573, false))
				{
					oRes = new SDRCatRWDriveParamSetOut_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatReadDriveParamSet(SDRCatRWDriveParamSetIn_1 aArg, SdrBase aSdr, int aStation, IcatReadDriveParamSetDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 573.
			catReadDriveParamSetCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catReadDriveParamSetCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 573, clb, aUserdata, false);
			}
		}

		public static bool EndcatReadDriveParamSet(out SDRCatRWDriveParamSetOut_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 573 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatRWDriveParamSetOut_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catWriteDriveParamSet(SDRCatRWDriveParamSetIn_1 aArg, out SDRCatRWDriveParamSetOut_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 574 shares its argument and reply types with catReadDriveParamSet. Swapping the
			// two methods would compile and send the other operation.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 574, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 574, false))
				{
					oRes = new SDRCatRWDriveParamSetOut_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatWriteDriveParamSet(SDRCatRWDriveParamSetIn_1 aArg, SdrBase aSdr, int aStation, IcatWriteDriveParamSetDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 574.
			catWriteDriveParamSetCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catWriteDriveParamSetCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 574, clb, aUserdata, false);
			}
		}

		public static bool EndcatWriteDriveParamSet(out SDRCatRWDriveParamSetOut_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 574 and decodes SDRCatRWDriveParamSetOut_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatRWDriveParamSetOut_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catSioLoginClient(TSdrVoid aArg, out SDRCatSioLoginRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 580 begins the group numbered 580 to 586 and decodes SDRCatSioLoginRet_1.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				// Even a TSdrVoid argument is written through its own Write, so an instance must
				// still be passed.
				aArg.Write(wtr);
				// Code 580, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 580, false))
				{
					oRes = new SDRCatSioLoginRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioLoginClient(TSdrVoid aArg, SdrBase aSdr, int aStation, IcatSioLoginClientDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 580, taking a TSdrVoid like the blocking form.
			catSioLoginClientCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioLoginClientCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 580, clb, aUserdata, false);
			}
		}

		public static bool EndcatSioLoginClient(out SDRCatSioLoginRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 580 and decodes SDRCatSioLoginRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRCatSioLoginRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		public static bool catSioLogoutClient(SDRCatSioCookieParam_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 581 sends an SDRCatSioCookieParam_1 and reads back an SDRCatResult. That
			// argument type is shared by codes 581 and 583 to 586.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 581, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 581, false))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioLogoutClient(SDRCatSioCookieParam_1 aArg, SdrBase aSdr, int aStation, IcatSioLogoutClientDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 581.
			catSioLogoutClientCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioLogoutClientCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 581, clb, aUserdata, false);
			}
		}

		public static bool EndcatSioLogoutClient(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 581 with a single enum read.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catSioStartMonitoring(SDRCatSioStartParam_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 582 is the only one in its group that takes an SDRCatSioStartParam_1. It reads
			// back an SDRCatResult.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 582, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 582, false))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioStartMonitoring(SDRCatSioStartParam_1 aArg, SdrBase aSdr, int aStation, IcatSioStartMonitoringDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 582.
			catSioStartMonitoringCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioStartMonitoringCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 582, clb, aUserdata, false);
			}
		}

		public static bool EndcatSioStartMonitoring(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 582 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catSioStopMonitoring(SDRCatSioCookieParam_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 583 sends an SDRCatSioCookieParam_1 and returns an SDRCatResult.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 583, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 583, false))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioStopMonitoring(SDRCatSioCookieParam_1 aArg, SdrBase aSdr, int aStation, IcatSioStopMonitoringDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 583.
			catSioStopMonitoringCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioStopMonitoringCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 583, clb, aUserdata, false);
			}
		}

		public static bool EndcatSioStopMonitoring(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 583 with a single enum read.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catSioGetMonitoredId(SDRCatSioCookieParam_1 aArg, out int oRes, SdrBase aSdr, int aStation)
		{
			// Code 584 is the only operation here whose reply is a bare int, with no enum and no
			// result object.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 584, false))
				{
					// ReadInt takes the whole decoded result. EndReading then decides whether the
					// returned bool is true.
					oRes = rdr.ReadInt();
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioGetMonitoredId(SDRCatSioCookieParam_1 aArg, SdrBase aSdr, int aStation, IcatSioGetMonitoredIdDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 584; its callback hands the int straight to the delegate.
			catSioGetMonitoredIdCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioGetMonitoredIdCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 584, clb, aUserdata, false);
			}
		}

		public static bool EndcatSioGetMonitoredId(out int oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 584 and reads the int the same way as the blocking form.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = rdr.ReadInt();
				return rdr.EndReading();
			}
		}

		public static bool catSioResetBuffer(SDRCatSioCookieParam_1 aArg, out SDRCatResult oRes, SdrBase aSdr, int aStation)
		{
			// Code 585 sends an SDRCatSioCookieParam_1 and reads back an SDRCatResult.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Code 585, flag false.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 585, false))
				{
					 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioResetBuffer(SDRCatSioCookieParam_1 aArg, SdrBase aSdr, int aStation, IcatSioResetBufferDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 585.
			catSioResetBufferCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioResetBufferCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				return aSdr.BeginCall(wtr, aStation, 585, clb, aUserdata, false);
			}
		}

		public static bool EndcatSioResetBuffer(out SDRCatResult oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 585 by message number.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				 oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
				return rdr.EndReading();
			}
		}

		public static bool catSioGetData(SDRCatSioCookieParam_1 aArg, out SDRSioDataRet_1 oRes, SdrBase aSdr, int aStation)
		{
			// Code 586 decodes SDRSioDataRet_1 and is the only operation coded 580 to 586 sent
			// with the flag true.
			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true for code 586.
				using(SdrReader rdr = aSdr.Call(wtr, aStation, 586, true))
				{
					oRes = new SDRSioDataRet_1();
					oRes.Read(rdr);
					return rdr.EndReading();
				}
			}
		}

		public static int BegincatSioGetData(SDRCatSioCookieParam_1 aArg, SdrBase aSdr, int aStation, IcatSioGetDataDelegate aDelegate, int aUserdata)
		{
			// Begin form of code 586.
			catSioGetDataCallback clb = null;
			if (aDelegate != null)
			{
				clb = new catSioGetDataCallback(aDelegate, aSdr);
			}

			using(SdrWriter wtr = aSdr.CreateWriter())
			{
				aArg.Write(wtr);
				// Flag true, matching catSioGetData.
				return aSdr.BeginCall(wtr, aStation, 586, clb, aUserdata, true);
			}
		}

		public static bool EndcatSioGetData(out SDRSioDataRet_1 oRes, SdrBase aSdr, int aMsgNo)
		{
			// Completes code 586 and decodes SDRSioDataRet_1.
			using(SdrReader rdr = aSdr.EndCall(aMsgNo))
			{
				oRes = new SDRSioDataRet_1();
				oRes.Read(rdr);
				return rdr.EndReading();
			}
		}

		// delegate for the catSeekByName method.
		public interface IcatSeekByNameDelegate : ISdrCallback
		{
			/// <summary>
			/// Receives the decoded reply only when CheckHResult does not throw and EndReading
			/// returns true. Every failure arrives instead through NotifyException, which this
			/// interface inherits from ISdrCallback.
			/// </summary>
			void NotifySuccess(int aMsgNo, SDRCatPosRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Adapter handed to BeginCall as the IASyncCallback. It turns the raw reply of a code 500
		/// call into an SDRCatPosRet_1 for the caller's delegate.
		/// </summary>
		private class catSeekByNameCallback : IASyncCallback
		{
			/// <summary>
			/// Never null, because BegincatSeekByName creates this object only for a non-null
			/// delegate.
			/// </summary>
			private IcatSeekByNameDelegate mDelegate;
			/// <summary>
			/// Used at reply time to check aHResult and create a reader over the reply bytes.
			/// </summary>
			private SdrBase mSdr;

			public catSeekByNameCallback(IcatSeekByNameDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			/// <summary>
			/// Receives the message number, result code, reply bytes and the user data that was
			/// given to BeginCall.
			/// </summary>
			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					// The result code is checked before any reply byte is read. If CheckHResult
					// throws, the catch below reports that exception and no decoding happens.
					mSdr.CheckHResult(aHResult);
					// The reader gets both the bytes and the result code. It stays open while the
					// delegate is notified and is disposed after NotifySuccess or NotifyException
					// returns.
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatPosRet_1 oRes = new SDRCatPosRet_1();	oRes.Read(rdr);
						// A false here becomes a ProtocolViolationException for the delegate,
						// where the blocking and End methods would return false.
						if (rdr.EndReading())
						{
							// This call is inside the try, so an exception thrown by NotifySuccess
							// is caught below. The delegate then also receives NotifyException for
							// the same message number.
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					// Exceptions from checking, decoding or notifying all land here with the
					// original message number and user data, so each reply handled here ends in a
					// call to the delegate.
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSeekByDirection method.
		public interface IcatSeekByDirectionDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatPosRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 501; apart from the delegate type it is identical to
		/// catSeekByNameCallback.
		/// </summary>
		private class catSeekByDirectionCallback : IASyncCallback
		{
			private IcatSeekByDirectionDelegate mDelegate;
			private SdrBase mSdr;

			public catSeekByDirectionCallback(IcatSeekByDirectionDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						// Decodes the same SDRCatPosRet_1 type as the blocking catSeekByDirection.
						SDRCatPosRet_1 oRes = new SDRCatPosRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSeekByMappingName method.
		public interface IcatSeekByMappingNameDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatPosRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 502. It has the same steps as the other seek callbacks: check the
		/// result code, decode, confirm with EndReading, then notify.
		/// </summary>
		private class catSeekByMappingNameCallback : IASyncCallback
		{
			private IcatSeekByMappingNameDelegate mDelegate;
			private SdrBase mSdr;

			public catSeekByMappingNameCallback(IcatSeekByMappingNameDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						// The reply is decoded exactly as in catSeekByMappingName.
						SDRCatPosRet_1 oRes = new SDRCatPosRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetNodeInfo method.
		public interface IcatGetNodeInfoDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatInfoRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 503, delivering SDRCatInfoRet_1.
		/// </summary>
		private class catGetNodeInfoCallback : IASyncCallback
		{
			private IcatGetNodeInfoDelegate mDelegate;
			private SdrBase mSdr;

			public catGetNodeInfoCallback(IcatGetNodeInfoDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						// SDRCatInfoRet_1 is read before EndReading is checked, so it is never
						// passed to NotifySuccess unless EndReading returns true.
						SDRCatInfoRet_1 oRes = new SDRCatInfoRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetNodeName method.
		public interface IcatGetNodeNameDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatNodeNameRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 504, delivering SDRCatNodeNameRet_1.
		/// </summary>
		private class catGetNodeNameCallback : IASyncCallback
		{
			private IcatGetNodeNameDelegate mDelegate;
			private SdrBase mSdr;

			public catGetNodeNameCallback(IcatGetNodeNameDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatNodeNameRet_1 oRes = new SDRCatNodeNameRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetNodeSize method.
		public interface IcatGetNodeSizeDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatIntRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 505. The SDRCatIntRet_1 it delivers has the same type as the
		/// results of several other operations.
		/// </summary>
		private class catGetNodeSizeCallback : IASyncCallback
		{
			private IcatGetNodeSizeDelegate mDelegate;
			private SdrBase mSdr;

			public catGetNodeSizeCallback(IcatGetNodeSizeDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatIntRet_1 oRes = new SDRCatIntRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetNodeType method.
		public interface IcatGetNodeTypeDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatIntRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 506, delivering SDRCatIntRet_1.
		/// </summary>
		private class catGetNodeTypeCallback : IASyncCallback
		{
			private IcatGetNodeTypeDelegate mDelegate;
			private SdrBase mSdr;

			public catGetNodeTypeCallback(IcatGetNodeTypeDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatIntRet_1 oRes = new SDRCatIntRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetSubNodeCount method.
		public interface IcatGetSubNodeCountDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatIntRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 507, delivering SDRCatIntRet_1.
		/// </summary>
		private class catGetSubNodeCountCallback : IASyncCallback
		{
			private IcatGetSubNodeCountDelegate mDelegate;
			private SdrBase mSdr;

			public catGetSubNodeCountCallback(IcatGetSubNodeCountDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatIntRet_1 oRes = new SDRCatIntRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetSubNodes method.
		public interface IcatGetSubNodesDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatInfosRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 508, delivering SDRCatInfosRet_1.
		/// </summary>
		private class catGetSubNodesCallback : IASyncCallback
		{
			private IcatGetSubNodesDelegate mDelegate;
			private SdrBase mSdr;

			public catGetSubNodesCallback(IcatGetSubNodesDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatInfosRet_1 oRes = new SDRCatInfosRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetAllSubNodes method.
		public interface IcatGetAllSubNodesDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatAllInfosRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 519. Its handling of the reply does not depend on the true flag
		/// used when sending.
		/// </summary>
		private class catGetAllSubNodesCallback : IASyncCallback
		{
			private IcatGetAllSubNodesDelegate mDelegate;
			private SdrBase mSdr;

			public catGetAllSubNodesCallback(IcatGetAllSubNodesDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatAllInfosRet_1 oRes = new SDRCatAllInfosRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetNodeInfoRecursive_FilterTypes method.
		public interface IcatGetNodeInfoRecursive_FilterTypesDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatInfoTreeRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 520, delivering SDRCatInfoTreeRet_1.
		/// </summary>
		private class catGetNodeInfoRecursive_FilterTypesCallback : IASyncCallback
		{
			private IcatGetNodeInfoRecursive_FilterTypesDelegate mDelegate;
			private SdrBase mSdr;

			public catGetNodeInfoRecursive_FilterTypesCallback(IcatGetNodeInfoRecursive_FilterTypesDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatInfoTreeRet_1 oRes = new SDRCatInfoTreeRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetNodeValue method.
		public interface IcatGetNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatRawValueRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 509, delivering SDRCatRawValueRet_1.
		/// </summary>
		private class catGetNodeValueCallback : IASyncCallback
		{
			private IcatGetNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catGetNodeValueCallback(IcatGetNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatRawValueRet_1 oRes = new SDRCatRawValueRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSetNodeValue method.
		public interface IcatSetNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 510. The reply is a single enum rather than an object.
		/// </summary>
		private class catSetNodeValueCallback : IASyncCallback
		{
			private IcatSetNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catSetNodeValueCallback(IcatSetNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						// Same ReadEnum and cast as in catSetNodeValue. A decoded SDRCatResult
						// still reaches NotifySuccess whatever value it holds.
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetLongNodeValue method.
		public interface IcatGetLongNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatLongRawValueRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 511, delivering SDRCatLongRawValueRet_1.
		/// </summary>
		private class catGetLongNodeValueCallback : IASyncCallback
		{
			private IcatGetLongNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catGetLongNodeValueCallback(IcatGetLongNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatLongRawValueRet_1 oRes = new SDRCatLongRawValueRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSetLongNodeValue method.
		public interface IcatSetLongNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 512, reading one SDRCatResult.
		/// </summary>
		private class catSetLongNodeValueCallback : IASyncCallback
		{
			private IcatSetLongNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catSetLongNodeValueCallback(IcatSetLongNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSetAndSaveNodeValue method.
		public interface IcatSetAndSaveNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 513, reading one SDRCatResult.
		/// </summary>
		private class catSetAndSaveNodeValueCallback : IASyncCallback
		{
			private IcatSetAndSaveNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catSetAndSaveNodeValueCallback(IcatSetAndSaveNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catPrintNodeValueL method.
		public interface IcatPrintNodeValueLDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatStringLRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 522, delivering SDRCatStringLRet_1.
		/// </summary>
		private class catPrintNodeValueLCallback : IASyncCallback
		{
			private IcatPrintNodeValueLDelegate mDelegate;
			private SdrBase mSdr;

			public catPrintNodeValueLCallback(IcatPrintNodeValueLDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatStringLRet_1 oRes = new SDRCatStringLRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetStructNodeValue method.
		public interface IcatGetStructNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatStructValueRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 514, delivering SDRCatStructValueRet_1.
		/// </summary>
		private class catGetStructNodeValueCallback : IASyncCallback
		{
			private IcatGetStructNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catGetStructNodeValueCallback(IcatGetStructNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatStructValueRet_1 oRes = new SDRCatStructValueRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catGetStructNodeValues method.
		public interface IcatGetStructNodeValuesDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatStructValuesRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 521, delivering SDRCatStructValuesRet_1.
		/// </summary>
		private class catGetStructNodeValuesCallback : IASyncCallback
		{
			private IcatGetStructNodeValuesDelegate mDelegate;
			private SdrBase mSdr;

			public catGetStructNodeValuesCallback(IcatGetStructNodeValuesDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatStructValuesRet_1 oRes = new SDRCatStructValuesRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSetStructNodeValue method.
		public interface IcatSetStructNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 515, reading one SDRCatResult.
		/// </summary>
		private class catSetStructNodeValueCallback : IASyncCallback
		{
			private IcatSetStructNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catSetStructNodeValueCallback(IcatSetStructNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSetAndSaveStructNodeValue method.
		public interface IcatSetAndSaveStructNodeValueDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 516, reading one SDRCatResult.
		/// </summary>
		private class catSetAndSaveStructNodeValueCallback : IASyncCallback
		{
			private IcatSetAndSaveStructNodeValueDelegate mDelegate;
			private SdrBase mSdr;

			public catSetAndSaveStructNodeValueCallback(IcatSetAndSaveStructNodeValueDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catPerformSyncIoOperation method.
		public interface IcatPerformSyncIoOperationDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatIntRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 560, delivering SDRCatIntRet_1.
		/// </summary>
		private class catPerformSyncIoOperationCallback : IASyncCallback
		{
			private IcatPerformSyncIoOperationDelegate mDelegate;
			private SdrBase mSdr;

			public catPerformSyncIoOperationCallback(IcatPerformSyncIoOperationDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatIntRet_1 oRes = new SDRCatIntRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catPerformSyncFwuOperation method.
		public interface IcatPerformSyncFwuOperationDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatIntRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 561, delivering SDRCatIntRet_1.
		/// </summary>
		private class catPerformSyncFwuOperationCallback : IASyncCallback
		{
			private IcatPerformSyncFwuOperationDelegate mDelegate;
			private SdrBase mSdr;

			public catPerformSyncFwuOperationCallback(IcatPerformSyncFwuOperationDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatIntRet_1 oRes = new SDRCatIntRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catReadDriveParam method.
		public interface IcatReadDriveParamDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatReadDriveParamOut_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 570, delivering SDRCatReadDriveParamOut_1.
		/// </summary>
		private class catReadDriveParamCallback : IASyncCallback
		{
			private IcatReadDriveParamDelegate mDelegate;
			private SdrBase mSdr;

			public catReadDriveParamCallback(IcatReadDriveParamDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatReadDriveParamOut_1 oRes = new SDRCatReadDriveParamOut_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catReadDriveParams method.
		public interface IcatReadDriveParamsDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatReadDriveParamsOut_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 571, delivering SDRCatReadDriveParamsOut_1.
		/// </summary>
		private class catReadDriveParamsCallback : IASyncCallback
		{
			private IcatReadDriveParamsDelegate mDelegate;
			private SdrBase mSdr;

			public catReadDriveParamsCallback(IcatReadDriveParamsDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatReadDriveParamsOut_1 oRes = new SDRCatReadDriveParamsOut_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catWriteDriveParam method.
		public interface IcatWriteDriveParamDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatWriteDriveParamOut_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 572, delivering SDRCatWriteDriveParamOut_1.
		/// </summary>
		private class catWriteDriveParamCallback : IASyncCallback
		{
			private IcatWriteDriveParamDelegate mDelegate;
			private SdrBase mSdr;

			public catWriteDriveParamCallback(IcatWriteDriveParamDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatWriteDriveParamOut_1 oRes = new SDRCatWriteDriveParamOut_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catReadDriveParamSet method.
		public interface IcatReadDriveParamSetDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatRWDriveParamSetOut_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 573. It shares its result type with the code 574 adapter but is
		/// tied to its own delegate interface.
		/// </summary>
		private class catReadDriveParamSetCallback : IASyncCallback
		{
			private IcatReadDriveParamSetDelegate mDelegate;
			private SdrBase mSdr;

			public catReadDriveParamSetCallback(IcatReadDriveParamSetDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatRWDriveParamSetOut_1 oRes = new SDRCatRWDriveParamSetOut_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catWriteDriveParamSet method.
		public interface IcatWriteDriveParamSetDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatRWDriveParamSetOut_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 574, delivering SDRCatRWDriveParamSetOut_1.
		/// </summary>
		private class catWriteDriveParamSetCallback : IASyncCallback
		{
			private IcatWriteDriveParamSetDelegate mDelegate;
			private SdrBase mSdr;

			public catWriteDriveParamSetCallback(IcatWriteDriveParamSetDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatRWDriveParamSetOut_1 oRes = new SDRCatRWDriveParamSetOut_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioLoginClient method.
		public interface IcatSioLoginClientDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatSioLoginRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 580, delivering SDRCatSioLoginRet_1.
		/// </summary>
		private class catSioLoginClientCallback : IASyncCallback
		{
			private IcatSioLoginClientDelegate mDelegate;
			private SdrBase mSdr;

			public catSioLoginClientCallback(IcatSioLoginClientDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatSioLoginRet_1 oRes = new SDRCatSioLoginRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioLogoutClient method.
		public interface IcatSioLogoutClientDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 581, reading one SDRCatResult.
		/// </summary>
		private class catSioLogoutClientCallback : IASyncCallback
		{
			private IcatSioLogoutClientDelegate mDelegate;
			private SdrBase mSdr;

			public catSioLogoutClientCallback(IcatSioLogoutClientDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioStartMonitoring method.
		public interface IcatSioStartMonitoringDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 582, reading one SDRCatResult.
		/// </summary>
		private class catSioStartMonitoringCallback : IASyncCallback
		{
			private IcatSioStartMonitoringDelegate mDelegate;
			private SdrBase mSdr;

			public catSioStartMonitoringCallback(IcatSioStartMonitoringDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioStopMonitoring method.
		public interface IcatSioStopMonitoringDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 583, reading one SDRCatResult.
		/// </summary>
		private class catSioStopMonitoringCallback : IASyncCallback
		{
			private IcatSioStopMonitoringDelegate mDelegate;
			private SdrBase mSdr;

			public catSioStopMonitoringCallback(IcatSioStopMonitoringDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioGetMonitoredId method.
		public interface IcatSioGetMonitoredIdDelegate : ISdrCallback
		{
			/// <summary>
			/// The result is the bare int read from the reply, matching the blocking
			/// catSioGetMonitoredId.
			/// </summary>
			void NotifySuccess(int aMsgNo, int aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 584. It is the only callback here that reads with ReadInt.
		/// </summary>
		private class catSioGetMonitoredIdCallback : IASyncCallback
		{
			private IcatSioGetMonitoredIdDelegate mDelegate;
			private SdrBase mSdr;

			public catSioGetMonitoredIdCallback(IcatSioGetMonitoredIdDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						// A single ReadInt makes up the whole reply. EndReading then decides
						// whether the delegate sees success or a ProtocolViolationException.
						int oRes = rdr.ReadInt();
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioResetBuffer method.
		public interface IcatSioResetBufferDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRCatResult aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 585, reading one SDRCatResult.
		/// </summary>
		private class catSioResetBufferCallback : IASyncCallback
		{
			private IcatSioResetBufferDelegate mDelegate;
			private SdrBase mSdr;

			public catSioResetBufferCallback(IcatSioResetBufferDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						SDRCatResult oRes = (SDRCatResult)rdr.ReadEnum(typeof(SDRCatResult));
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}

		// delegate for the catSioGetData method.
		public interface IcatSioGetDataDelegate : ISdrCallback
		{
			void NotifySuccess(int aMsgNo, SDRSioDataRet_1 aResult, int aUserData);
		}

		/// <summary>
		/// Reply adapter for code 586, delivering SDRSioDataRet_1.
		/// </summary>
		private class catSioGetDataCallback : IASyncCallback
		{
			private IcatSioGetDataDelegate mDelegate;
			private SdrBase mSdr;

			public catSioGetDataCallback(IcatSioGetDataDelegate aDelegate, SdrBase aSdr)
			{
				this.mDelegate = aDelegate;
				this.mSdr = aSdr;
			}

			public void ReceiveReplyASync(int aMsgNo, int aHResult, ref byte[] aRets, int aUserData)
			{
				try
				{
					mSdr.CheckHResult(aHResult);
					using (SdrReader rdr = mSdr.CreateReader(aRets, aHResult))
					{
						// Decodes SDRSioDataRet_1 as catSioGetData does. The reader is disposed
						// only after the delegate has been notified.
						SDRSioDataRet_1 oRes = new SDRSioDataRet_1();	oRes.Read(rdr);
						if (rdr.EndReading())
						{
							this.mDelegate.NotifySuccess(aMsgNo, oRes, aUserData);
						}
						else
						{
							this.mDelegate.NotifyException(aMsgNo, new System.Net.ProtocolViolationException(), aUserData);
						}
					}
				}
				catch (System.Exception e)
				{
					this.mDelegate.NotifyException(aMsgNo, e, aUserData);
				}
			}
		}
	}
}
