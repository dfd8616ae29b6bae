/*
 * Holds one of three drive payloads as a tagged union keyed by SDRCatDriveType: a bool for None,
 * an SDRCatSercosData_1 for Sercos or an SDRCatMoviData_1 for Movi. Write sends the tag and then
 * only that case's payload, and Read consumes them in the same order. The indexer stores a payload
 * together with its tag, and UnionKind tells callers which key the getter can use.
 */
using System;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatDriveParamData_1:ISdrElem
   {
      public SDRCatDriveParamData_1()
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
               // If the None case was never assigned, __mElem is null and this unboxing throws
               // NullReferenceException.
               aWriter.WriteBool((bool)__mElem);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
               ((SDRCatSercosData_1)__mElem).Write(aWriter);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               ((SDRCatMoviData_1)__mElem).Write(aWriter);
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
                __mElem = new SDRCatSercosData_1();
               ((SDRCatSercosData_1)__mElem).Read(aReader);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                __mElem = new SDRCatMoviData_1();
               ((SDRCatMoviData_1)__mElem).Read(aReader);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// The getter casts by the key asked for, not by the stored tag, so asking for Movi while a
      /// Sercos payload is held throws InvalidCastException; compare with UnionKind first.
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
                  return (SDRCatSercosData_1)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  return (SDRCatMoviData_1)__mElem;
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
                  __mElem = (SDRCatSercosData_1)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  __mElem = (SDRCatMoviData_1)value;
                  break;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
            // Reached only after the cast has succeeded, so a value of the wrong type leaves both
            // the tag and the payload unchanged.
            type = atype;
         }
      }
      public SDRCatDriveType UnionKind
      {
         get {return type;}
      }
   }
}
