/*
 * Holds one Sercos value as a tagged union keyed by SDRCatSercosDataType: a bool for Unknown, a
 * single signed 8-, 16- or 32-bit integer, or a variable-length list of one of those integer
 * types. Write emits the tag, then either the scalar or a uint element count followed by each
 * element; Read mirrors that order and rebuilds lists as sbyte[], short[] or int[]. The three
 * cMaxLen constants bound list lengths on both paths, and the indexer with UnionKind is how
 * callers set and inspect the active case.
 */
using System;
using System.Collections;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatSercosData_1:ISdrElem
   {
      public SDRCatSercosData_1()
      {
      }
      /// <summary>
      /// Element caps for the 8-, 16- and 32-bit list cases, passed to SdrBase.CheckVLength when
      /// writing and to SdrBase.CheckLength when reading.
      /// </summary>
      public const int
      cMaxLen_valArrINT8 = 40;
      public const int
      cMaxLen_valArrINT16 = 15;
      public const int
      cMaxLen_valArrINT32 = 10;
   private SDRCatSercosDataType type;
      private Object __mElem;
   public void Write(SdrWriter aWriter)
      {
         aWriter.WriteEnum(type);
         switch (type)
         {
            case SDRCatSercosDataType.CAT_SERCOS_Type_Unknown:
               aWriter.WriteBool((bool)__mElem);
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT8:
               // Unboxing must match exactly: the INT8 case needs a boxed sbyte, so a stored byte
               // or int makes this cast throw InvalidCastException.
               aWriter.WriteByte((sbyte)__mElem);
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT16:
               aWriter.WriteShort((short)__mElem);
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT32:
               aWriter.WriteInt((int)__mElem);
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT8_Arr:
              // The list is passed to CheckVLength with the cap of 40 before anything else goes
              // out, then the count is written as a uint and each element after it; a list of 1,
              // -2 and 5 becomes the tag, the count 3, then 1, -2, 5.
              SdrBase.CheckVLength((IList)__mElem, cMaxLen_valArrINT8);
               aWriter.WriteUInt((uint)((IList)__mElem).Count);
               foreach (Object el in (IList)__mElem)
               {
               // Each element is unboxed to sbyte, so the list must hold boxed sbyte values, as
               // the sbyte[] built by Read does; a List<int> throws here.
               aWriter.WriteByte((sbyte)el);
               }
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT16_Arr:
              // Same layout as the INT8 list, with a cap of 15 and each element unboxed to short.
              SdrBase.CheckVLength((IList)__mElem, cMaxLen_valArrINT16);
               aWriter.WriteUInt((uint)((IList)__mElem).Count);
               foreach (Object el in (IList)__mElem)
               {
               aWriter.WriteShort((short)el);
               }
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT32_Arr:
              // Same layout again, with a cap of 10 and each element unboxed to int.
              SdrBase.CheckVLength((IList)__mElem, cMaxLen_valArrINT32);
               aWriter.WriteUInt((uint)((IList)__mElem).Count);
               foreach (Object el in (IList)__mElem)
               {
               aWriter.WriteInt((int)el);
               }
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
   public void Read(SdrReader aReader)
      {
         type = (SDRCatSercosDataType)aReader.ReadEnum(typeof(SDRCatSercosDataType));
         switch (type)
         {
            case SDRCatSercosDataType.CAT_SERCOS_Type_Unknown:
               __mElem = aReader.ReadBool();
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT8:
               __mElem = aReader.ReadByte();
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT16:
               __mElem = aReader.ReadShort();
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT32:
               __mElem = aReader.ReadInt();
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT8_Arr:
               // The count is read first and checked against the cap of 40 before it sizes the new
               // array; a count of 0 yields an empty sbyte[] and reads no elements.
               uint expectedArrayitems_valArrINT8 = aReader.ReadUInt();
               SdrBase.CheckLength(expectedArrayitems_valArrINT8, cMaxLen_valArrINT8);
               __mElem = new sbyte[expectedArrayitems_valArrINT8];
               for (uint i = 0; i < expectedArrayitems_valArrINT8; i++)
               {
               ((sbyte[])__mElem)[i] = aReader.ReadByte();
               }
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT16_Arr:
               // Reads the INT16 list like the INT8 one, checking against the cap of 15 and
               // filling a short[].
               uint expectedArrayitems_valArrINT16 = aReader.ReadUInt();
               SdrBase.CheckLength(expectedArrayitems_valArrINT16, cMaxLen_valArrINT16);
               __mElem = new short[expectedArrayitems_valArrINT16];
               for (uint i = 0; i < expectedArrayitems_valArrINT16; i++)
               {
               ((short[])__mElem)[i] = aReader.ReadShort();
               }
               break;
            case SDRCatSercosDataType.CAT_SERCOS_Type_INT32_Arr:
               // Reads the INT32 list the same way, checking against the cap of 10 and filling an
               // int[].
               uint expectedArrayitems_valArrINT32 = aReader.ReadUInt();
               SdrBase.CheckLength(expectedArrayitems_valArrINT32, cMaxLen_valArrINT32);
               __mElem = new int[expectedArrayitems_valArrINT32];
               for (uint i = 0; i < expectedArrayitems_valArrINT32; i++)
               {
               ((int[])__mElem)[i] = aReader.ReadInt();
               }
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// The getter casts by the requested key rather than the stored tag: every list key returns
      /// the held IList as is, so asking for INT16_Arr while an sbyte[] is held still succeeds,
      /// whereas a mismatched scalar key throws InvalidCastException.
      /// </summary>
      public Object this[SDRCatSercosDataType atype]
      {
      get
         {
            switch (atype)
            {
               case SDRCatSercosDataType.CAT_SERCOS_Type_Unknown:
                  return (Object)(bool)__mElem;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT8:
                  return (Object)(sbyte)__mElem;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT16:
                  return (Object)(short)__mElem;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT32:
                  return (Object)(int)__mElem;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT8_Arr:
                  return (IList)__mElem;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT16_Arr:
                  return (IList)__mElem;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT32_Arr:
                  return (IList)__mElem;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
         }
         // Scalar cases unbox value to the exact type, so setting INT16 with a boxed int throws;
         // list cases accept any IList, such as a List<short>, and keep the reference without
         // copying, with element types checked only when Write unboxes them.
         set
         {
             switch (atype)
            {
               case SDRCatSercosDataType.CAT_SERCOS_Type_Unknown:
                  __mElem = (Object)(bool)value;
                  break;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT8:
                  __mElem = (Object)(sbyte)value;
                  break;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT16:
                  __mElem = (Object)(short)value;
                  break;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT32:
                  __mElem = (Object)(int)value;
                  break;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT8_Arr:
                  __mElem = (IList)value;
                  break;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT16_Arr:
                  __mElem = (IList)value;
                  break;
               case SDRCatSercosDataType.CAT_SERCOS_Type_INT32_Arr:
                  __mElem = (IList)value;
                  break;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
            // The tag is updated only once the cast has passed, so a rejected value leaves the old
            // case intact.
            type = atype;
         }
      }
      public SDRCatSercosDataType UnionKind
      {
         get {return type;}
      }
   }
}
