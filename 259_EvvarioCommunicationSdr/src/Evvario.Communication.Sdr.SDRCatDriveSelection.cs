/*
 * Carries a drive selection as a tagged union keyed by SDRCatDriveType: a bool for None, an
 * SDRCatSercosSelection_1 for Sercos or an SDRCatMoviSelection_1 for Movi. Write emits the tag and
 * then that case's payload; Read takes the tag, creates the matching object and lets it read its
 * own fields. The indexer setter records the tag together with the value, and UnionKind reports
 * it.
 */
using System;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatDriveSelection_1:ISdrElem
   {
      public SDRCatDriveSelection_1()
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
               // A fresh instance has no payload, so writing it in the None case unboxes null and
               // throws NullReferenceException.
               aWriter.WriteBool((bool)__mElem);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
               ((SDRCatSercosSelection_1)__mElem).Write(aWriter);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               ((SDRCatMoviSelection_1)__mElem).Write(aWriter);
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
                // Each nested case gets a new object here, so any selection object a caller set
                // earlier is no longer referenced after Read.
                __mElem = new SDRCatSercosSelection_1();
               ((SDRCatSercosSelection_1)__mElem).Read(aReader);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                __mElem = new SDRCatMoviSelection_1();
               ((SDRCatMoviSelection_1)__mElem).Read(aReader);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// The key selects the cast, not the stored tag; with a Sercos selection held, asking for
      /// Movi throws InvalidCastException.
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
                  return (SDRCatSercosSelection_1)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  return (SDRCatMoviSelection_1)__mElem;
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
                  __mElem = (SDRCatSercosSelection_1)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  __mElem = (SDRCatMoviSelection_1)value;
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
