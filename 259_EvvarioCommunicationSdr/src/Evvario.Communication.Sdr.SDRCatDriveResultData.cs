/*
 * Carries a drive result as a tagged union keyed by SDRCatDriveType: a bool for None, an
 * SDRCatSercosResultData_1 for Sercos or an SDRCatMoviResultData_1 for Movi. The tag is written or
 * read first and picks which single payload follows, so writer and reader must agree on the case
 * order. Callers fill it through the indexer and learn the active case from UnionKind.
 */
using System;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatDriveResultData_1:ISdrElem
   {
      public SDRCatDriveResultData_1()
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
               ((SDRCatSercosResultData_1)__mElem).Write(aWriter);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               ((SDRCatMoviResultData_1)__mElem).Write(aWriter);
               break;
            default:
               // WriteEnum has already been called with the tag when this throws, so a tag outside
               // the three cases fails after the tag was handed to the writer.
               throw new ProtocolViolationException();
         }
      }
   public void Read(SdrReader aReader)
      {
         // Read overwrites both tag and payload, discarding any case held before; the nested cases
         // get a new object that fills itself from the reader.
         type = (SDRCatDriveType)aReader.ReadEnum(typeof(SDRCatDriveType));
         switch (type)
         {
            case SDRCatDriveType.CAT_DRIVE_Type_None:
               __mElem = aReader.ReadBool();
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
                __mElem = new SDRCatSercosResultData_1();
               ((SDRCatSercosResultData_1)__mElem).Read(aReader);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                __mElem = new SDRCatMoviResultData_1();
               ((SDRCatMoviResultData_1)__mElem).Read(aReader);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// Casting follows the requested key rather than UnionKind, so a key whose payload type
      /// differs from the held one throws InvalidCastException.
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
                  return (SDRCatSercosResultData_1)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  return (SDRCatMoviResultData_1)__mElem;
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
                  __mElem = (SDRCatSercosResultData_1)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  __mElem = (SDRCatMoviResultData_1)value;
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
