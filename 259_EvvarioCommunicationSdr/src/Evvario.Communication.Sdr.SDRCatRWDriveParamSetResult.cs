/*
 * Carries a parameter-set result as a tagged union keyed by SDRCatDriveType: a bool for None, an
 * SDRCatRWSercosParamSetResult_1 for Sercos or an SDRCatRWMoviParamSetResult_1 for Movi. Write
 * emits the tag and then the one matching payload; Read takes the tag, then builds and fills the
 * matching object. The indexer stores a result together with its tag, and UnionKind tells which
 * key the getter accepts.
 */
using System;
using System.Net;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatRWDriveParamSetResult_1:ISdrElem
   {
      public SDRCatRWDriveParamSetResult_1()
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
               // The None case needs a boxed bool; on a fresh instance __mElem is null and this
               // unboxing throws NullReferenceException.
               aWriter.WriteBool((bool)__mElem);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
               ((SDRCatRWSercosParamSetResult_1)__mElem).Write(aWriter);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
               ((SDRCatRWMoviParamSetResult_1)__mElem).Write(aWriter);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
   /// <summary>
   /// Read replaces whatever case was held before; an unlisted tag throws
   /// ProtocolViolationException after the tag has already been consumed from the reader.
   /// </summary>
   public void Read(SdrReader aReader)
      {
         type = (SDRCatDriveType)aReader.ReadEnum(typeof(SDRCatDriveType));
         switch (type)
         {
            case SDRCatDriveType.CAT_DRIVE_Type_None:
               __mElem = aReader.ReadBool();
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Sercos:
                __mElem = new SDRCatRWSercosParamSetResult_1();
               ((SDRCatRWSercosParamSetResult_1)__mElem).Read(aReader);
               break;
            case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                __mElem = new SDRCatRWMoviParamSetResult_1();
               ((SDRCatRWMoviParamSetResult_1)__mElem).Read(aReader);
               break;
            default:
               throw new ProtocolViolationException();
         }
      }
      /// <summary>
      /// Casting is chosen by the key argument, not by UnionKind, so asking for the Movi result
      /// while a Sercos result is held throws InvalidCastException.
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
                  return (SDRCatRWSercosParamSetResult_1)__mElem;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  return (SDRCatRWMoviParamSetResult_1)__mElem;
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
                  __mElem = (SDRCatRWSercosParamSetResult_1)value;
                  break;
               case SDRCatDriveType.CAT_DRIVE_Type_Movi:
                  __mElem = (SDRCatRWMoviParamSetResult_1)value;
                  break;
               default:
                  throw new ArgumentOutOfRangeException("atype");
            }
            // The tag changes only after the cast succeeds, keeping tag and payload consistent
            // when a wrong type is passed.
            type = atype;
         }
      }
      public SDRCatDriveType UnionKind
      {
         get {return type;}
      }
   }
}
