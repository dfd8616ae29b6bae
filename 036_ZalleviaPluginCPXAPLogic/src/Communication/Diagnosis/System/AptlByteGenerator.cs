/*
 * Builds a binary cable-analysis log. It starts with a header made of an ASCII "APTL" tag and a
 * version byte, followed by an options block that lists the id and length of each field. After
 * that come measurement blocks, one per sorted snapshot index for each AP address. EVM and CRC
 * snapshots are grouped by AP address, each port's snapshots are sorted by timestamp, and they are
 * paired by index with that address's module data. Multi-byte values come from BitConverter, so
 * their byte order follows the host machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
	public class AptlByteGenerator
	{
		private static readonly DateTime UnixBaseDate = new DateTime(1970, 1, 1);
		private static readonly byte FileVersion = 1;
		private static readonly byte[] FileFormatIndicator = Encoding.UTF8.GetBytes("APTL");
		private static readonly byte[] OptionsBlockIndicator = Encoding.UTF8.GetBytes("OPTS");
		private static readonly byte[] MeasurementBlockIndicator = Encoding.UTF8.GetBytes("MSER");
		/// <summary>
		/// The option lengths fix the size of each field in a measurement block, and the multi-port
		/// options use one equal slice per port. For example, EvmOpt's 30 bytes are 10 each for the
		/// In, Out and T ports.
		/// </summary>
		private static readonly Option UelsenOpt = new Option(id:1, length:2);
		private static readonly Option UloadOpt = new Option(id:2, length:2);
		private static readonly Option TempOpt = new Option(id:3, length:1);
		private static readonly Option EvmOpt = new Option(id:4, length:10 + 10 + 10);
		private static readonly Option CrcOpt = new Option(id:6, length:13 + 13 + 13); 
		private static readonly Option PortModeOpt = new Option(id:8, length:6 + 6 + 6);
		private static readonly Option ShResetOpt = new Option(id:9, length:4 + 4 + 4);
		
		public static List<byte> GenerateCableAnalysisData(
			IReadOnlyList<IModuleCableQualityDataSnapshots<byte>> evmData,
			IReadOnlyList<IModuleCableQualityDataSnapshots<ushort>> crcData,
			IReadOnlyList<List<ApModuleData>> apModuleData)
		{
			var bytes = new List<byte>();
			bytes.AddRange(FileFormatIndicator);
			bytes.Add(FileVersion);
			AddOptionsInformation(bytes);

			// Only addresses present in the EVM data produce blocks, so an address that appears
			// only in the CRC data is dropped.
			var evmGroups = evmData.GroupBy(x => x.ApAddress).ToList();
			var crcGroups = crcData.GroupBy(x => x.ApAddress).ToList();
			foreach (var evmGroup in evmGroups)
			{
				var apAddress = evmGroup.Key;
				// GroupBy keys are unique, so Single throws only when an EVM address has no CRC
				// group.
				var crcGroup = crcGroups.Single(x => x.Key == apAddress);
				AddDeviceMeasurements(apModuleData, evmGroup, crcGroup, apAddress, bytes);
			}

			return bytes;
		}

		private static void AddDeviceMeasurements(
			IReadOnlyList<List<ApModuleData>> apModuleData,
			IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmData,
			IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcData,
			ushort apAddress,
			List<byte> bytes)
		{
			// All six lists are indexed by the EVM In-port position, so each of them must be at
			// least as long as evmInSnapshots or the loop throws.
			var evmInSnapshots = GetPortSnapshots(evmData, x => x.InPortSnapshots);
			var evmOutSnapshots = GetPortSnapshots(evmData, x => x.OutPortSnapshots);
			var evmTSnapshots = GetPortSnapshots(evmData, x => x.TPortSnapshots);
			var crcInSnapshots = GetPortSnapshots(crcData, x => x.InPortSnapshots);
			var crcOutSnapshots = GetPortSnapshots(crcData, x => x.OutPortSnapshots);
			var crcTSnapshots = GetPortSnapshots(crcData, x => x.TPortSnapshots);
			
			// First throws if no module list matches the address, or if a list before the match is
			// empty.
			var otherData = apModuleData.First(l => l.First().ApAddress == apAddress);
			// The block length is computed once per device: 2+2+1+30+39+18+12 option bytes plus 2
			// address bytes and 4 timestamp bytes gives 110. It does not count the tag or the
			// length field itself.
			byte[] blockLength = BitConverter.GetBytes(GetMeasurementBlockLength());
			byte[] apAddressBytes = BitConverter.GetBytes(apAddress);
			for (int i = 0; i < evmInSnapshots.Count; i++)
			{
				bytes.AddRange(MeasurementBlockIndicator);
				bytes.AddRange(blockLength);
				bytes.AddRange(apAddressBytes);
				// Each block is stamped with the time of the EVM In-port snapshot.
				bytes.AddRange(CreateUnixTimestampBytes(evmInSnapshots[i]));
				ApModuleData apData = i < otherData.Count ? otherData[i] : new ApModuleData();
				bytes.AddRange(apData.Uelsen);
				bytes.AddRange(apData.Uload);
				// Only the first temperature byte is written, which matches TempOpt's length of 1.
				bytes.Add(apData.Temperature[0]);
				bytes.AddRange(CreateSnapshotBytes(
					evmInSnapshots[i],
					evmOutSnapshots[i],
					evmTSnapshots[i],
					snapshotLength:10));
				bytes.AddRange(CreateSnapshotBytes(
					crcInSnapshots[i],
					crcOutSnapshots[i],
					crcTSnapshots[i],
					snapshotLength:13));
				bytes.AddRange(GetPortModeBytes(apData));
				bytes.AddRange(GetPortResetBytes(apData));
			}
		}

		private static void AddOptionsInformation(List<byte> bytes)
		{
			bytes.AddRange(OptionsBlockIndicator);
			// With seven options at 4 bytes each, this writes 28.
			bytes.AddRange(GetOptionInfoLength());

			bytes.AddRange(UelsenOpt.GetBytes());
			bytes.AddRange(UloadOpt.GetBytes());
			bytes.AddRange(TempOpt.GetBytes());
			bytes.AddRange(EvmOpt.GetBytes());
			bytes.AddRange(CrcOpt.GetBytes());
			bytes.AddRange(PortModeOpt.GetBytes());
			bytes.AddRange(ShResetOpt.GetBytes());
		}

		private static byte[] GetOptionInfoLength()
		{
			return BitConverter.GetBytes((ushort)(UelsenOpt.GetBytes().Length +
			                                      UloadOpt.GetBytes().Length +
			                                      TempOpt.GetBytes().Length +
			                                      EvmOpt.GetBytes().Length +
			                                      CrcOpt.GetBytes().Length +
			                                      PortModeOpt.GetBytes().Length +
			                                      ShResetOpt.GetBytes().Length));
		}


		private static List<IDataSnapshot<T>> GetPortSnapshots<T>(
			IEnumerable<IModuleCableQualityDataSnapshots<T>> evmGroup,
			Func<IModuleCableQualityDataSnapshots<T>, IEnumerable<IDataSnapshot<T>>> portSelector)
		{
			// Ordering by TimestampTicks makes index i refer to the same position in time order
			// for every port and for both EVM and CRC.
			return evmGroup.SelectMany(portSelector).OrderBy(x => x.TimestampTicks).ToList();
		}

		private sealed class Option
		{
			private readonly ushort _id;
			private readonly ushort _length;

			public Option(ushort id, ushort length)
			{
				_id = id;
				_length = length;
			}

			public ushort Length => _length;

			/// <summary>
			/// Returns 4 bytes: the 2-byte id followed by the 2-byte length.
			/// </summary>
			public byte[] GetBytes()
			{
				var bytes = new List<byte>();
				bytes.AddRange(BitConverter.GetBytes(_id));
				bytes.AddRange(BitConverter.GetBytes(_length));
				return bytes.ToArray();
			}
		}

		private static ushort GetMeasurementBlockLength()
		{
			return (ushort) (UelsenOpt.Length
			                 + UloadOpt.Length
			                 + TempOpt.Length
			                 + EvmOpt.Length
			                 + CrcOpt.Length
			                 + PortModeOpt.Length
			                 + ShResetOpt.Length
			                 + sizeof(ushort) + sizeof(uint) // AP Address plus Timestamp
			                 );
		}

		/// <summary>
		/// The ticks are read as a DateTime and are not converted between time zones. Seconds since
		/// 1970-01-01 are truncated to a 4-byte int; for example, ticks for 1970-01-02 give 86400.
		/// </summary>
		private static byte[] CreateUnixTimestampBytes(IDataSnapshot<byte> snapshot)
		{
			var targetTime = new DateTime(snapshot.TimestampTicks);
			var secondsSinceUnixStart = targetTime.Subtract(UnixBaseDate).TotalSeconds;
			return BitConverter.GetBytes((int)secondsSinceUnixStart);
		}

		private static byte[] CreateSnapshotBytes<T>(
			IDataSnapshot<T> inSnapshot,
			IDataSnapshot<T> outSnapshot,
			IDataSnapshot<T> tSnapshot,
			int snapshotLength
		)
		{
			// The buffer starts zero-filled, so raw values shorter than snapshotLength leave
			// trailing zeros. A null Out or T snapshot leaves its slice all zeros, while the In
			// snapshot must not be null.
			var bytes = new byte[snapshotLength * 3];
			inSnapshot.RawValueBytes.Take(snapshotLength).ToArray()
				.CopyTo(bytes, 0);
			if (outSnapshot != null)
			{
				outSnapshot.RawValueBytes.Take(snapshotLength).ToArray()
					.CopyTo(bytes, snapshotLength);
			}
			if (tSnapshot != null)
			{
				tSnapshot.RawValueBytes.Take(snapshotLength).ToArray()
					.CopyTo(bytes, snapshotLength * 2);
			}
			return bytes;
		}

		private static byte[] GetPortModeBytes(ApModuleData data)
		{
			// Each port gets 6 bytes at offsets 0, 6 and 12.
			var bytes = new byte[ PortModeOpt.Length];
			FillSinglePortModeBytes(data.PortIn, bytes, 0);
			FillSinglePortModeBytes(data.PortOut, bytes, 6);
			FillSinglePortModeBytes(data.PortT, bytes, 12);
			return bytes;
		}
		
		private static void FillSinglePortModeBytes(PortData data, byte[] destination, int offset)
		{
			// Each 6-byte entry holds 2 bytes of mode-change count, 2 bytes of link-state-change
			// count, then the mode byte and the link-state byte. BlockCopy needs source arrays of
			// a primitive type holding at least 2 bytes.
			Buffer.BlockCopy(data.PortModeChanges, 0, destination, offset, 2);
			Buffer.BlockCopy(data.LinkStateChanges, 0, destination, offset + 2, 2);
			destination[offset + 4] = data.PortMode;
			destination[offset + 5] = data.LinkState;
		}

		private static byte[] GetPortResetBytes(ApModuleData data)
		{
			// Each port gets 4 bytes at offsets 0, 4 and 8.
			var bytes = new byte[ ShResetOpt.Length];
			FillSinglePortResetBytes(data.PortIn, bytes, 0);
			FillSinglePortResetBytes(data.PortOut, bytes, 4);
			FillSinglePortResetBytes(data.PortT, bytes, 8);
			return bytes;
		}

		private static void FillSinglePortResetBytes(PortData data, byte[] destination, int offset)
		{
			// Each 4-byte entry holds 2 bytes of soft-reset data followed by 2 bytes of hard-reset
			// data.
			Buffer.BlockCopy(data.SoftReset, 0, destination, offset, 2);
			Buffer.BlockCopy(data.HardReset, 0, destination, offset + 2, 2);
		}
	}
}
