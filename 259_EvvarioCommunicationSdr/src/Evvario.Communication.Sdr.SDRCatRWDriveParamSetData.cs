using System;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   /// <summary>
   /// Carries parameter-set data as a tagged union keyed by SDRCatDriveType: a bool for None, an
   /// SDRCatRWSercosParamSetData_1 for Sercos or an SDRCatRWMoviParamSetData_1 for Movi. Write
   /// sends the tag followed by only the active payload, and Read reads the tag first to know which
   /// object to build. Values go in through the indexer, which also sets the tag, and UnionKind
   /// reports the tag back.
   /// </summary>
   public class SDRCatRWDriveParamSetData_1:ISdrElem
   {
      public SDRCatRWDriveParamSetData_1()
      {
      }
   private SDRCatDriveType type;
      private Object __mElem;
   /// <summary>
   /// The payload must match the tag set alongside it; the indexer setter keeps them in step, and
   /// Read sets both from the stream.
   /// </summary>
   public void Write(SdrWriter aWriter)
      {
         aWriter.WriteEnum(type);
         switch (type)
         {
            case SDRCatDriveType.CAT_DRIVE_Type_None:
               aWriter.WriteBool((bool)__mElem);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
               ((SDRCatRWSercosParamSetData_1)__mElem).Write(aWriter);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               ((SDRCatRWMoviParamSetData_1)__mElem).Write(aWriter);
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
                // A new nested object is created for each Read, so a parameter-set object set
                // earlier is dropped rather than refilled.
                __mElem = new SDRCatRWSercosParamSetData_1();
               ((SDRCatRWSercosParamSetData_1)__mElem).Read(aReader);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                __mElem = new SDRCatRWMoviParamSetData_1();
               ((SDRCatRWMoviParamSetData_1)__mElem).Read(aReader);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// The getter trusts the requested key instead of the stored tag, so a mismatched key throws
      /// InvalidCastException; read UnionKind to pick the key.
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
                  return (SDRCatRWSercosParamSetData_1)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  return (SDRCatRWMoviParamSetData_1)__mElem;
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
                  __mElem = (SDRCatRWSercosParamSetData_1)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  __mElem = (SDRCatRWMoviParamSetData_1)value;
                  break;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
            // Only reached when the cast above succeeded, so a wrongly typed value leaves the
            // previous tag and payload in place.
            type = atype;
         }
      }
      public SDRCatDriveType UnionKind
      {
         get {return type;}
      }
   }
}
