/*
 * Holds a write result as a tagged union keyed by SDRCatDriveType whose payloads are plain values
 * rather than nested elements: a bool for None, an int for Sercos and a bool for Movi. Write sends
 * the tag and then that single value; Read reads the tag and the matching value back. The indexer
 * sets a value together with its tag, and UnionKind reports which tag is current.
 */
using System;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatWriteDriveResultData_1:ISdrElem
   {
      public SDRCatWriteDriveResultData_1()
      {
      }
   private SDRCatDriveType type;
      private Object __mElem;
   public void Write(SdrWriter aWriter)
      {
         aWriter.WriteEnum(type);
         switch (type)
         {
            case SDRCatDriveType.CAT_DRIVE_Type_None:
               aWriter.WriteBool((bool)__mElem);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
               // The Sercos case holds a boxed int; a value of any other numeric type, such as a
               // long, makes this unboxing throw InvalidCastException.
               aWriter.WriteInt((int)__mElem);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               aWriter.WriteBool((bool)__mElem);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
   public void Read(SdrReader aReader)
      {
         type = (SDRCatDriveType)aReader.ReadEnum(typeof(SDRCatDriveType));
         switch (type)
         {
            case SDRCatDriveType.CAT_DRIVE_Type_None:
               __mElem = aReader.ReadBool();
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
               __mElem = aReader.ReadInt();
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               __mElem = aReader.ReadBool();
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// Because None and Movi both hold a bool, asking for key None while Movi is active returns
      /// that bool without error; only a key whose payload type differs from the held one throws.
      /// </summary>
      public Object this[SDRCatDriveType atype]
      {
      get
         {
            switch (atype)
            {
               case SDRCatDriveType.CAT_DRIVE_Type_None:
                  return (Object)(bool)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
                  return (Object)(int)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  return (Object)(bool)__mElem;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
         }
         set
         {
             switch (atype)
            {
               case SDRCatDriveType.CAT_DRIVE_Type_None:
                  __mElem = (Object)(bool)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
                  // The value must be a boxed int exactly; a boxed short, for example, is rejected
                  // with InvalidCastException and the tag stays as it was.
                  __mElem = (Object)(int)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  __mElem = (Object)(bool)value;
                  break;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
            type = atype;
         }
      }
      public SDRCatDriveType UnionKind
      {
         get {return type;}
      }
   }
}
