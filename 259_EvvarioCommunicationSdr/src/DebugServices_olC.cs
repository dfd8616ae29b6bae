/*
 * Encodes and decodes the request and response messages of a debugging service: each class
 * implements ISdrElem, writing its fields to an SdrWriter in a fixed order and reading them back
 * from an SdrReader in that same order, nesting calls into child elements. Variable-length lists
 * go on the wire as a uint count followed by the elements. The count is checked against a limit
 * taken from the constant classes at the top, or against int.MaxValue. Three union classes write a
 * discriminant first and then only the payload it selects, using TSdrVoid, which writes and reads
 * nothing, for kinds without payload. Read constructs new child objects rather than reusing those
 * already held.
 */
using System;
using	System.Collections;

	     
namespace Evvario.Communication.Sdr

{		// --- type definitions ---	
	// ----- constants -----
	// max. number of dereferentiation commands 
	public class cMaxDerefCommandCountClass // { cMaxDerefCommandCount }
	{
		/// <summary>
		/// Bounds the length of TIecRtVarRefOlC.derefCommands on both the write and the read side.
		/// </summary>
		public const int cMaxDerefCommandCount = 11;
	}
	// max. number of array indizes 
	public class cMaxOpenArrayIndexClass // { cMaxOpenArrayIndex }
	{
		/// <summary>
		/// Bounds TIecRtOpenArray.indizes through cMaxLen_indizes when it is written and when it is
		/// read.
		/// </summary>
		public const int cMaxOpenArrayIndex = 10;
	}	                           
	// max. csallstack size 
	public class cMaxCallstackSizeOlCClass // { cMaxCallstackSizeOlC }
	{
		/// <summary>
		/// Used as the list limit for TIecRtReadCallStackRespOlC.callstack.
		/// </summary>
		public const int cMaxCallstackSizeOlC = 51;
	}
	// max. number of temp BPs 
	public class cMaxTempBreakPointCountOlCClass // { cMaxTempBreakPointCountOlC }
	{
		/// <summary>
		/// Used as the list limit for TIecRtTempBPsOlC.tempBreakPoints.
		/// </summary>
		public const int cMaxTempBreakPointCountOlC = 68;
	}
	// max number of register code blocks 
	public class cMaxRegisterCodeBlocksClass // { cMaxRegisterCodeBlocks }
	{
		public const int cMaxRegisterCodeBlocks = 16;
	}                     
	// max. number of debug objects, that can be destroyed in a single rcall 
	public class cMaxDestroyDebugObjectsClass // { cMaxDestroyDebugObjects }
	{
		public const int cMaxDestroyDebugObjects = 204;
	}
	// max. length of an identifier 
	public class cMaxIdentNameSizeClass // { cMaxIdentNameSize }
	{
		/// <summary>
		/// Passed as the string length limit to both WriteString and ReadString in
		/// TIecRtSizeOrRefTypeName, so both sides apply the same bound to the name.
		/// </summary>
		public const int cMaxIdentNameSize = 32;
	}                                
	// ----- classes -----
             
	// --- code block ---	
	public class TIecRtCodeBlockOlC : ISdrElem   
	{
		/// <summary>
		/// The three uints are encoded in declaration order. This type is nested inside the stack,
		/// register and instance descriptions, so changing its layout changes all of them.
		/// </summary>
		public uint tableIndex;     
		public uint begin;          
		public uint size;           

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (tableIndex);
			aWriter.WriteUInt (begin);
			aWriter.WriteUInt (size);
		}
                                  
		/// <summary>
		/// Consumes the uints in exactly the order Write produced them; any reordering on one side
		/// desynchronises every field read after it.
		/// </summary>
		public void Read (SdrReader aReader)   
		{                                      
			tableIndex = aReader.ReadUInt ();   	                        
			begin = aReader.ReadUInt ();        
			size = aReader.ReadUInt ();         
		}                                      
	}
                                          
	// --- stack var info ---	
	public class TIecRtStackVarInfoOlC : ISdrElem   
	{
		public uint frameOffset;               
		/// <summary>
		/// Must be non-null before Write, because Write calls its Write directly; Read replaces it
		/// with a fresh instance.
		/// </summary>
		public TIecRtCodeBlockOlC codeBlock; 

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (frameOffset);
			// The nested block follows frameOffset inline, with no tag or length. The reader
			// depends on the fixed three-uint layout to find the next field.
			codeBlock.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			frameOffset = aReader.ReadUInt ();   	                        
			codeBlock = new TIecRtCodeBlockOlC ();
			codeBlock.Read (aReader);          
		}                                      
	}
                                          
	// --- register var info ---	
	public class TIecRtRegisterVarInfo : ISdrElem   
	{
		public uint frameOffset;                                                  
		/// <summary>
		/// A literal 16, equal in value to cMaxRegisterCodeBlocks but not linked to it, so changing
		/// that constant leaves this limit as it is.
		/// </summary>
		public const int cMaxLen_codeBlock = 16;
		public IList codeBlock;           

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (frameOffset);
			// The list is checked against the limit before its count is written. For example, a
			// list of 3 blocks encodes frameOffset, then 3, then nine uints.
			SdrBase.CheckVLength (codeBlock, cMaxLen_codeBlock);
			aWriter.WriteUInt ((uint) codeBlock.Count);
			// foreach casts each element to TIecRtCodeBlockOlC. A list holding any other type
			// throws InvalidCastException at that element, after the earlier bytes have already
			// been written.
			foreach (TIecRtCodeBlockOlC _tempElem in codeBlock)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			frameOffset = aReader.ReadUInt ();   	                        
			uint codeBlock__length = aReader.ReadUInt ();
			// The count read from the stream is checked before the array of that size is
			// allocated.
			SdrBase.CheckLength (codeBlock__length, cMaxLen_codeBlock);
			// A typed array is stored behind the IList field. It is fixed-size, so calling Add on
			// a decoded list throws NotSupportedException.
			codeBlock = new TIecRtCodeBlockOlC[codeBlock__length];
			for (uint _mLength = 0; _mLength < codeBlock__length; _mLength++)
			{                                  
				((TIecRtCodeBlockOlC[]) codeBlock) [_mLength] = new TIecRtCodeBlockOlC ();
				((TIecRtCodeBlockOlC[]) codeBlock) [_mLength].Read (aReader);
			}                                  
		}                                      
	}
                                          
	// --- variable location ---	
	public class TIecRtVarLocation : ISdrElem   
	{
		                              	 
		/// <summary>
		/// The discriminant of the union. It changes only through Read or the indexer setter, and
		/// callers see it through UnionKind.
		/// </summary>
		private TIecRtVarLocationEnum location;

		/// <summary>
		/// Holds the payload that matches location: a TIecRtStackVarInfoOlC, a
		/// TIecRtRegisterVarInfo, or a TSdrVoid for every other kind.
		/// </summary>
		private object __mElem;
		public void Write   (SdrWriter aWriter) 
		{
			// The discriminant goes first so that Read knows which payload type to construct
			// before reading any payload bytes.
			aWriter.WriteEnum (location);
			switch (location)
			{                     
				case TIecRtVarLocationEnum.eIecRtLocStack:
					((TIecRtStackVarInfoOlC) __mElem).Write (aWriter);
					break;
				case TIecRtVarLocationEnum.eIecRtLocRegister:
					((TIecRtRegisterVarInfo) __mElem).Write (aWriter);
					break;
				// Any kind other than stack or register encodes nothing after the enum, because
				// TSdrVoid.Write is empty.
				default:
					((TSdrVoid) __mElem).Write (aWriter);
					break;
			}                                    
		}

		public void Read (SdrReader aReader)   
		{
			// Read mirrors Write: it takes the enum first, then creates the matching payload
			// object and lets it read its own fields.
			location = (TIecRtVarLocationEnum) aReader.ReadEnum (typeof (TIecRtVarLocationEnum));
			switch (location)
			{                    
				case TIecRtVarLocationEnum.eIecRtLocStack:
					__mElem = new TIecRtStackVarInfoOlC ();
					((TIecRtStackVarInfoOlC) __mElem).Read (aReader);
					break;
				case TIecRtVarLocationEnum.eIecRtLocRegister:
					__mElem = new TIecRtRegisterVarInfo ();
					((TIecRtRegisterVarInfo) __mElem).Read (aReader);
					break;
				default:
					__mElem = new TSdrVoid ();
					((TSdrVoid) __mElem).Read (aReader);
					break;
			}                                 
		}
		                                       
		/// <summary>
		/// The setter stores the payload for the stack and register kinds. For any other kind
		/// it stores an empty TSdrVoid, which Write then encodes.
		/// </summary>
		public object this [TIecRtVarLocationEnum alocation]  
		{                                     
			get
			{                                   	                     
				// The getter casts according to the requested key, not the stored location. Asking
				// for the stack kind while register info is held throws InvalidCastException, and
				// any other key returns whatever object is stored.
				switch (alocation)
				{                      
					case TIecRtVarLocationEnum.eIecRtLocStack:
						return (TIecRtStackVarInfoOlC) __mElem;
					case TIecRtVarLocationEnum.eIecRtLocRegister:
						return (TIecRtRegisterVarInfo) __mElem;
					default:
						return __mElem;
				}                                   
			}                                   
			set
			{                                   
				switch (alocation)
				{                                   
				    case TIecRtVarLocationEnum.eIecRtLocStack:
				        // The cast throws InvalidCastException for a value of the wrong type
				        // before either field is assigned, so location and payload stay consistent
				        // on failure.
				        __mElem = (TIecRtStackVarInfoOlC) value;
				        break;
				    case TIecRtVarLocationEnum.eIecRtLocRegister:
				        __mElem = (TIecRtRegisterVarInfo) value;
				        break;
				    default:
				        __mElem = new TSdrVoid ();
				        break;
				}                                   
				// The kind is recorded after the payload, so a successful set always changes both
				// together.
				location = alocation;
			}                                   
		}                                       
		                                       
		/// <summary>
		/// Tells callers which indexer key matches the stored payload, for example before reading
		/// through the getter.
		/// </summary>
		public TIecRtVarLocationEnum UnionKind 
		{                                     
			get {return location;}                  
		}                                        
	}
	                                          
	// --- union sizeornametype ---	
	public class TIecRtSizeOrRefTypeName : ISdrElem   
	{                                 
		/// <summary>
		/// Acts as both a value and the discriminant. Zero means a type name string follows; any
		/// nonzero size carries no further payload.
		/// </summary>
		private uint size;                      

		private object __mElem;
		public void Write   (SdrWriter aWriter) 
		{
			// Example: size 4 encodes only the uint 4. Size 0 encodes 0 followed by the name,
			// bounded by cMaxIdentNameSize.
			aWriter.WriteUInt (size);
			switch (size)
			{                    
				case 0:
					// __mElem must hold a string here; a size of 0 set without a string value
					// makes this cast throw InvalidCastException.
					aWriter.WriteString((string)__mElem, cMaxIdentNameSizeClass.cMaxIdentNameSize);
					break;
				default:
					((TSdrVoid) __mElem).Write (aWriter);
					break;
			}                                    
		}

		public void Read (SdrReader aReader)   
		{
			size = aReader.ReadUInt ();
			switch (size)
			{                    
				case 0:
					// Reads the name with the same length limit Write used, so a value that passed
					// on the write side has the same bound when read.
					__mElem = aReader.ReadString (cMaxIdentNameSizeClass.cMaxIdentNameSize);
					break;
				default:
					__mElem = new TSdrVoid ();
					((TSdrVoid) __mElem).Read (aReader);
					break;
			}                                 
		}
		                                       
		public object this [uint asize]  
		{                                     
			get
			{                                   	                     
				// For key 0 the stored object is cast to string. Every nonzero key returns the
				// stored object unchanged, whatever the stored size is.
				switch (asize)
				{                      
					case 0:
						return (string) __mElem;
					default:
						return __mElem;
				}                                   
			}                                   
			set
			{                                   
				// Only size 0 stores the value; a nonzero size stores an empty TSdrVoid, which
				// Write then encodes.
				switch (asize)
				{                                   
				    case 0:
				        __mElem = (string) value;
				        break;
				    default:
				        __mElem = new TSdrVoid ();
				        break;
				}                                   
				// Recording the size after the payload means that setting a nonzero key both
				// stores the size and drops any name held before.
				size = asize;
			}                                   
		}                                       
		                                       
		public uint UnionKind 
		{                                     
			get {return size;}                  
		}                                        
	}
                                          
	// --- open array info ---	
	public class TIecRtOpenArray : ISdrElem   
	{
		/// <summary>
		/// Written before the index list; the reader takes elemSize first and then the count.
		/// </summary>
		public uint elemSize;                                                  
		/// <summary>
		/// Linked to cMaxOpenArrayIndex, so changing that constant changes this limit as well.
		/// </summary>
		public const int cMaxLen_indizes = cMaxOpenArrayIndexClass.cMaxOpenArrayIndex;
		public IList indizes;           

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (elemSize);
			SdrBase.CheckVLength (indizes, cMaxLen_indizes);
			aWriter.WriteUInt ((uint) indizes.Count);
			// Each element is unboxed as int, so a list of other boxed numbers, such as long,
			// throws InvalidCastException during the loop.
			foreach (int _tempElem in indizes)
				aWriter.WriteInt (_tempElem);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			elemSize = aReader.ReadUInt ();   	                        
			uint indizes__length = aReader.ReadUInt ();
			SdrBase.CheckLength (indizes__length, cMaxLen_indizes);
			// A decoded list is an int[] of exactly the announced length, filled in stream order.
			indizes = new int[indizes__length];
			for (uint _mLength = 0; _mLength < indizes__length; _mLength++)
			{                                  
				((int[]) indizes) [_mLength] = aReader.ReadInt ();
			}                                  
		}                                      
	}
                                          
	// --- dereference info union ---	
	public class TIecRtDerefInfo : ISdrElem   
	{                                 
		/// <summary>
		/// The discriminant of the dereference union. Only the open-array kind carries a payload;
		/// every other kind encodes nothing after the enum.
		/// </summary>
		private TIecRtDerefKindEnum derefKind;

		/// <summary>
		/// Holds a TIecRtOpenArray for the open-array kind, and otherwise a TSdrVoid.
		/// </summary>
		private object __mElem;
		public void Write   (SdrWriter aWriter) 
		{
			aWriter.WriteEnum (derefKind);
			// The payload is chosen by the stored kind, so the bytes after the enum are either an
			// open-array description or nothing.
			switch (derefKind)
			{                   
				case TIecRtDerefKindEnum.eIecRtOpenArrayDeref:
					((TIecRtOpenArray) __mElem).Write (aWriter);
					break;
				default:
					((TSdrVoid) __mElem).Write (aWriter);
					break;
			}                                    
		}

		public void Read (SdrReader aReader)   
		{
			// Builds the payload that matches the decoded kind, so the getter's cast succeeds for
			// that same kind afterwards.
			derefKind = (TIecRtDerefKindEnum) aReader.ReadEnum (typeof (TIecRtDerefKindEnum));
			switch (derefKind)
			{                   
				case TIecRtDerefKindEnum.eIecRtOpenArrayDeref:
					__mElem = new TIecRtOpenArray ();
					((TIecRtOpenArray) __mElem).Read (aReader);
					break;
				default:
					__mElem = new TSdrVoid ();
					((TSdrVoid) __mElem).Read (aReader);
					break;
			}                                 
		}
		                                       
		public object this [TIecRtDerefKindEnum aderefKind]  
		{                                     
			get
			{                                   	                     
				// Casts by the requested key, not by derefKind; a mismatch between the two throws
				// InvalidCastException for the open-array key.
				switch (aderefKind)
				{                      
					case TIecRtDerefKindEnum.eIecRtOpenArrayDeref:
						return (TIecRtOpenArray) __mElem;
					default:
						return __mElem;
				}                                   
			}                                   
			set
			{                                   
				// As with the other unions, an unmatched kind stores an empty TSdrVoid.
				switch (aderefKind)
				{                                   
				    case TIecRtDerefKindEnum.eIecRtOpenArrayDeref:
				        __mElem = (TIecRtOpenArray) value;
				        break;
				    default:
				        __mElem = new TSdrVoid ();
				        break;
				}                                   
				// The kind is set after the payload, so a failed cast leaves the union unchanged.
				derefKind = aderefKind;
			}                                   
		}                                       
		                                       
		public TIecRtDerefKindEnum UnionKind 
		{                                     
			get {return derefKind;}                  
		}                                        
	}
	                                          
	// --- dereference command ---	
	public class TIecRtDerefCommand : ISdrElem   
	{                                 
		/// <summary>
		/// info is written before offset. Its encoded length depends on its kind, so where offset
		/// sits in the stream varies from one command to the next.
		/// </summary>
		public TIecRtDerefInfo info;
		public int offset;

		public void Write   (SdrWriter aWriter) 
		{
			info.Write (aWriter);
			aWriter.WriteInt (offset);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			// A fresh union is built for each decoded command, and it reads its own discriminant
			// and payload.
			info = new TIecRtDerefInfo ();
			info.Read (aReader);               	                        
			offset = aReader.ReadInt ();        
		}                                      
	}
                                          
	// --- variable reference ---	
	public class TIecRtVarRefOlC : ISdrElem   
	{                                 
		/// <summary>
		/// Encoded in declaration order. location, sizeOrTypeName and derefCommands must all be
		/// non-null for Write.
		/// </summary>
		public uint fu;
		public TIecRtVarLocation location;
		public int offset;          
		public TIecRtSizeOrRefTypeName sizeOrTypeName; 
		public const int cMaxLen_derefCommands = cMaxDerefCommandCountClass.cMaxDerefCommandCount;
		public IList derefCommands; 

		/// <summary>
		/// Example: a stack location with size 4 and no dereference commands encodes fu, the stack
		/// enum, frameOffset, three code-block uints, offset, the uint 4 and the count 0.
		/// </summary>
		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (fu);
			location.Write (aWriter);
			aWriter.WriteInt (offset);
			sizeOrTypeName.Write (aWriter);
			// The command list is limited to cMaxDerefCommandCount entries, and the same limit is
			// applied again when it is read.
			SdrBase.CheckVLength (derefCommands, cMaxLen_derefCommands);
			aWriter.WriteUInt ((uint) derefCommands.Count);
			foreach (TIecRtDerefCommand _tempElem in derefCommands)
				_tempElem.Write (aWriter);
		}
                                  
		/// <summary>
		/// Each nested union is constructed before it reads, so both unions hold payloads that
		/// match their decoded kinds.
		/// </summary>
		public void Read (SdrReader aReader)   
		{                                      
			fu = aReader.ReadUInt ();   	                        
			location = new TIecRtVarLocation ();
			location.Read (aReader);           	                        
			offset = aReader.ReadInt ();        
			sizeOrTypeName = new TIecRtSizeOrRefTypeName ();
			sizeOrTypeName.Read (aReader);     	                        
			uint derefCommands__length = aReader.ReadUInt ();
			SdrBase.CheckLength (derefCommands__length, cMaxLen_derefCommands);
			// The array is allocated at the checked length, and each slot receives a newly read
			// command.
			derefCommands = new TIecRtDerefCommand[derefCommands__length];
			for (uint _mLength = 0; _mLength < derefCommands__length; _mLength++)
			{                                  
				((TIecRtDerefCommand[]) derefCommands) [_mLength] = new TIecRtDerefCommand ();
				((TIecRtDerefCommand[]) derefCommands) [_mLength].Read (aReader);
			}                                  
		}                                      
	}                  
                     
	// --- create debugger response ---	
	public class TIecRtCreateDebuggerResp : ISdrElem   
	{                                 
		/// <summary>
		/// The debugger handle precedes the service result on the wire, and Read takes them in the
		/// same order.
		/// </summary>
		public uint debugger;                       
		public TIecRtServiceState result;

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (debugger);
			aWriter.WriteEnum (result);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			debugger = aReader.ReadUInt ();     	                        
			result = (TIecRtServiceState) aReader.ReadEnum (typeof (TIecRtServiceState));
		}                                      
	}                  
                     
	// --- create variable resonse ---	
	public class TIecRtCreateVarResp : ISdrElem   
	{                                 
		/// <summary>
		/// Same layout as the debugger response: the uint identifier first, then the result enum.
		/// </summary>
		public uint varId;          
		public TIecRtServiceState result;

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (varId);
			aWriter.WriteEnum (result);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			varId = aReader.ReadUInt ();        	                        
			result = (TIecRtServiceState) aReader.ReadEnum (typeof (TIecRtServiceState));
		}                                      
	}                  
                     
	// --- instance description ---	
	public class TIecRtInstanceOlC : ISdrElem   
	{                                 
		/// <summary>
		/// The frame offset is followed by a list of code blocks whose length has no limit except
		/// int.MaxValue.
		/// </summary>
		public uint iecFrameOffset; 
		public IList codeBlocks; 

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (iecFrameOffset);
			// int.MaxValue is the only bound here, so the count is limited only by the size of the
			// list itself.
			SdrBase.CheckVLength (codeBlocks, int.MaxValue);
			aWriter.WriteUInt ((uint) codeBlocks.Count);
			foreach (TIecRtCodeBlockOlC _tempElem in codeBlocks)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			iecFrameOffset = aReader.ReadUInt ();	                        
			uint codeBlocks__length = aReader.ReadUInt ();
			SdrBase.CheckLength (codeBlocks__length, int.MaxValue);
			// The ArrayList grows as elements are decoded instead of being allocated at the
			// announced count, so memory follows the elements actually read.
			ArrayList codeBlocks__list = new ArrayList ();
			for (uint _mLength = 0; _mLength < codeBlocks__length; _mLength++)
			{                                  
				TIecRtCodeBlockOlC _tempElem = new TIecRtCodeBlockOlC ();
				_tempElem.Read (aReader);
				codeBlocks__list.Add (_tempElem);
			}                                  
			// ToArray with an element type returns a TIecRtCodeBlockOlC[], so the decoded field
			// has the same runtime type as in the fixed-limit classes.
			codeBlocks = (TIecRtCodeBlockOlC[]) codeBlocks__list.ToArray (typeof (TIecRtCodeBlockOlC));
		}                                      
	}                  
                     
	// --- code position ---	
	public class TIecRtCodePositionOlC : ISdrElem   
	{                                 
		public uint fu;             
		public uint tableIndex;     
		public uint codeOffset;     

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (fu);
			aWriter.WriteUInt (tableIndex);
			aWriter.WriteUInt (codeOffset);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			fu = aReader.ReadUInt ();           	                        
			tableIndex = aReader.ReadUInt ();   	                        
			codeOffset = aReader.ReadUInt ();   
		}                                      
	}                  
                     
	// --- create code point ---	
	public class TIecRtCreateCodePointRequOlC : ISdrElem   
	{                                 
		public TIecRtCodePositionOlC codePosition; 

		/// <summary>
		/// Written directly after the code position. The condition bytes follow it as an opaque
		/// block.
		/// </summary>
		public bool isBreak;          
		public byte[] condition;    
		/// <summary>
		/// Limits instance to at most one entry, so an encoded request carries either zero
		/// instances or one.
		/// </summary>
		public const int cMaxLen_instance = 1;
		public IList instance; 

		public void Write   (SdrWriter aWriter) 
		{      
			codePosition.Write (aWriter);      	                        
			aWriter.WriteBool (isBreak);
			// The condition is passed through as variable-length opaque bytes, bounded only by
			// int.MaxValue; its contents are not interpreted here.
			aWriter.WriteVLenOpaque (condition, int.MaxValue);
			SdrBase.CheckVLength (instance, cMaxLen_instance);
			aWriter.WriteUInt ((uint) instance.Count);
			foreach (TIecRtInstanceOlC _tempElem in instance)
				_tempElem.Write (aWriter);
		}
                                  
		/// <summary>
		/// The read order mirrors Write: the code position, the flag, the condition bytes, then the
		/// counted instance list.
		/// </summary>
		public void Read (SdrReader aReader)   
		{                                      
			codePosition = new TIecRtCodePositionOlC ();
			codePosition.Read (aReader);       	                        
			isBreak = aReader.ReadBool ();      	                        
			condition = aReader.ReadVLenOpaque (int.MaxValue);
			uint instance__length = aReader.ReadUInt ();
			SdrBase.CheckLength (instance__length, cMaxLen_instance);
			instance = new TIecRtInstanceOlC[instance__length];
			for (uint _mLength = 0; _mLength < instance__length; _mLength++)
			{                                  
				((TIecRtInstanceOlC[]) instance) [_mLength] = new TIecRtInstanceOlC ();
				((TIecRtInstanceOlC[]) instance) [_mLength].Read (aReader);
			}                                  
		}                                      
	}                  
                     
	// --- create code point response ---	
	public class TIecRtCreateCodePointResp : ISdrElem   
	{                                 
		/// <summary>
		/// Carries the identifier for the created code point, followed by the result.
		/// </summary>
		public uint codePoint;      
		public TIecRtServiceState result;

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (codePoint);
			aWriter.WriteEnum (result);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			codePoint = aReader.ReadUInt ();    	                        
			result = (TIecRtServiceState) aReader.ReadEnum (typeof (TIecRtServiceState));
		}                                      
	}                  
                     
	// --- create watch variable ---	
	public class TIecRtCreateWatchVarRequOlC : ISdrElem   
	{                                 
		/// <summary>
		/// Names an existing code point by its uint, followed by the full variable reference, which
		/// writes itself inline.
		/// </summary>
		public uint codePoint;      
		public TIecRtVarRefOlC varRef;

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (codePoint);     	                        
			varRef.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			codePoint = aReader.ReadUInt ();    	                        
			varRef = new TIecRtVarRefOlC ();
			varRef.Read (aReader);             
		}                                      
	}                  
                     
	// --- create from old watch variables ---	
	public class TIecRtCreateFromOldWatchVarRequOlC : ISdrElem   
	{                                 
		/// <summary>
		/// Starts from an existing variable's uint instead of a code point; otherwise it has the
		/// same layout as the watch variable request.
		/// </summary>
		public uint oldVar;         
		public TIecRtVarRefOlC varRef;

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (oldVar);        	                        
			varRef.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			oldVar = aReader.ReadUInt ();       	                        
			varRef = new TIecRtVarRefOlC ();
			varRef.Read (aReader);             
		}                                      
	}                  
                     
	// --- stack entry ---	
	public class TIecRtStackEntryOlC : ISdrElem   
	{                                 
		/// <summary>
		/// Four uints in fixed order; one of these is encoded for each entry of a call stack
		/// response.
		/// </summary>
		public uint funcUnit;       
		public uint tableIndex;     
		public uint codeAddr;       
		public uint frameAddr;      

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (funcUnit);      	                        
			aWriter.WriteUInt (tableIndex);     	                        
			aWriter.WriteUInt (codeAddr);       	                        
			aWriter.WriteUInt (frameAddr);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			funcUnit = aReader.ReadUInt ();     	                        
			tableIndex = aReader.ReadUInt ();   	                        
			codeAddr = aReader.ReadUInt ();     	                        
			frameAddr = aReader.ReadUInt ();    
		}                                      
	}                  
                     
	// --- read callstack response ---	
	public class TIecRtReadCallStackRespOlC : ISdrElem   
	{                                 
		/// <summary>
		/// Limits a call stack response to 51 entries.
		/// </summary>
		public const int cMaxLen_callstack = cMaxCallstackSizeOlCClass.cMaxCallstackSizeOlC;
		public IList callstack; 

		public TIecRtServiceState result;

		public void Write   (SdrWriter aWriter) 
		{      
			SdrBase.CheckVLength (callstack, cMaxLen_callstack);
			aWriter.WriteUInt ((uint) callstack.Count);
			foreach (TIecRtStackEntryOlC _tempElem in callstack)
				_tempElem.Write (aWriter);     	                        
			// The result comes after the list, so Read must decode every entry before it reaches
			// the result.
			aWriter.WriteEnum (result);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			uint callstack__length = aReader.ReadUInt ();
			SdrBase.CheckLength (callstack__length, cMaxLen_callstack);
			callstack = new TIecRtStackEntryOlC[callstack__length];
			for (uint _mLength = 0; _mLength < callstack__length; _mLength++)
			{                                  
				((TIecRtStackEntryOlC[]) callstack) [_mLength] = new TIecRtStackEntryOlC ();
				((TIecRtStackEntryOlC[]) callstack) [_mLength].Read (aReader);
			}                                  
			// Read last, matching its position after the list in Write.
			result = (TIecRtServiceState) aReader.ReadEnum (typeof (TIecRtServiceState));
		}                                      
	}                  
                     
	// --- temp BPs ---	
	public class TIecRtTempBPsOlC : ISdrElem   
	{                                 
		/// <summary>
		/// Limits the list to 68 code positions.
		/// </summary>
		public const int cMaxLen_tempBreakPoints = cMaxTempBreakPointCountOlCClass.cMaxTempBreakPointCountOlC;
		public IList tempBreakPoints; 

		public void Write   (SdrWriter aWriter) 
		{      
			SdrBase.CheckVLength (tempBreakPoints, cMaxLen_tempBreakPoints);
			aWriter.WriteUInt ((uint) tempBreakPoints.Count);
			foreach (TIecRtCodePositionOlC _tempElem in tempBreakPoints)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			uint tempBreakPoints__length = aReader.ReadUInt ();
			SdrBase.CheckLength (tempBreakPoints__length, cMaxLen_tempBreakPoints);
			tempBreakPoints = new TIecRtCodePositionOlC[tempBreakPoints__length];
			for (uint _mLength = 0; _mLength < tempBreakPoints__length; _mLength++)
			{                                  
				((TIecRtCodePositionOlC[]) tempBreakPoints) [_mLength] = new TIecRtCodePositionOlC ();
				((TIecRtCodePositionOlC[]) tempBreakPoints) [_mLength].Read (aReader);
			}                                  
		}                                      
	}
                                          
	// --- online changes codepoint ---
	public class TIecRtOnlineChangesCodePointRequ : ISdrElem
	{                                 
		/// <summary>
		/// Nests a complete create-code-point request, followed by an unbounded list of watch
		/// variables recreated from old ones.
		/// </summary>
		public TIecRtCreateCodePointRequOlC codePoint; 

		public IList watchVars; 

		public void Write   (SdrWriter aWriter) 
		{      
			codePoint.Write (aWriter);         	                        
			SdrBase.CheckVLength (watchVars, int.MaxValue);
			aWriter.WriteUInt ((uint) watchVars.Count);
			foreach (TIecRtCreateFromOldWatchVarRequOlC _tempElem in watchVars)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			codePoint = new TIecRtCreateCodePointRequOlC ();
			codePoint.Read (aReader);          	                        
			uint watchVars__length = aReader.ReadUInt ();
			SdrBase.CheckLength (watchVars__length, int.MaxValue);
			// The list grows per decoded element, as in the other unbounded lists, and is then
			// converted to a typed array.
			ArrayList watchVars__list = new ArrayList ();
			for (uint _mLength = 0; _mLength < watchVars__length; _mLength++)
			{                                  
				TIecRtCreateFromOldWatchVarRequOlC _tempElem = new TIecRtCreateFromOldWatchVarRequOlC ();
				_tempElem.Read (aReader);
				watchVars__list.Add (_tempElem);
			}                                  
			watchVars = (TIecRtCreateFromOldWatchVarRequOlC[]) watchVars__list.ToArray (typeof (TIecRtCreateFromOldWatchVarRequOlC));
		}                                      
	}                  
                     
	// --- online changes codepoint response ---
	public class TIecRtOnlineChangesCodePointResp : ISdrElem
	{                                 
		/// <summary>
		/// Mirrors the request: the code point and result first, then one variable response for
		/// each watch variable.
		/// </summary>
		public uint codePoint;      
		public TIecRtServiceState result;

		public IList watchVars; 

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteUInt (codePoint);     	                        
			aWriter.WriteEnum (result);        	                        
			SdrBase.CheckVLength (watchVars, int.MaxValue);
			aWriter.WriteUInt ((uint) watchVars.Count);
			foreach (TIecRtCreateVarResp _tempElem in watchVars)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			codePoint = aReader.ReadUInt ();    	                        
			result = (TIecRtServiceState) aReader.ReadEnum (typeof (TIecRtServiceState));	                        
			uint watchVars__length = aReader.ReadUInt ();
			SdrBase.CheckLength (watchVars__length, int.MaxValue);
			ArrayList watchVars__list = new ArrayList ();
			for (uint _mLength = 0; _mLength < watchVars__length; _mLength++)
			{                                  
				TIecRtCreateVarResp _tempElem = new TIecRtCreateVarResp ();
				_tempElem.Read (aReader);
				watchVars__list.Add (_tempElem);
			}                                  
			watchVars = (TIecRtCreateVarResp[]) watchVars__list.ToArray (typeof (TIecRtCreateVarResp));
		}                                      
	}                  
                     
	// --- activate online changes request ---
	public class TIecRtActivateOnlineChangesRequ : ISdrElem
	{                                 
		/// <summary>
		/// The mode is written first, then the uint list toDelete, then the list of new code
		/// points, each with its own count.
		/// </summary>
		public TIecRtOnlineChangeActivationMode activationMode;

		public IList toDelete;          

		public IList newCodePoints; 

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteEnum (activationMode);
			SdrBase.CheckVLength (toDelete, int.MaxValue);
			aWriter.WriteUInt ((uint) toDelete.Count);
			// Each element is unboxed as uint, so a list of boxed int values throws
			// InvalidCastException here.
			foreach (uint _tempElem in toDelete)
				aWriter.WriteUInt (_tempElem);
			SdrBase.CheckVLength (newCodePoints, int.MaxValue);
			aWriter.WriteUInt ((uint) newCodePoints.Count);
			foreach (TIecRtOnlineChangesCodePointRequ _tempElem in newCodePoints)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			activationMode = (TIecRtOnlineChangeActivationMode) aReader.ReadEnum (typeof (TIecRtOnlineChangeActivationMode));
			uint toDelete__length = aReader.ReadUInt ();
			SdrBase.CheckLength (toDelete__length, int.MaxValue);
			ArrayList toDelete__list = new ArrayList ();
			for (uint _mLength = 0; _mLength < toDelete__length; _mLength++)
			{                                  
				toDelete__list.Add (aReader.ReadUInt ());
			}                                  
			// ToArray(typeof(uint)) yields a uint[], which then backs the IList field.
			toDelete = (uint[]) toDelete__list.ToArray (typeof (uint));
			uint newCodePoints__length = aReader.ReadUInt ();
			// The second count is read only after every toDelete entry has been consumed, so the
			// two lists are decoded strictly one after the other.
			SdrBase.CheckLength (newCodePoints__length, int.MaxValue);
			ArrayList newCodePoints__list = new ArrayList ();
			for (uint _mLength = 0; _mLength < newCodePoints__length; _mLength++)
			{                                  
				TIecRtOnlineChangesCodePointRequ _tempElem = new TIecRtOnlineChangesCodePointRequ ();
				_tempElem.Read (aReader);
				newCodePoints__list.Add (_tempElem);
			}                                  
			newCodePoints = (TIecRtOnlineChangesCodePointRequ[]) newCodePoints__list.ToArray (typeof (TIecRtOnlineChangesCodePointRequ));
		}                                      
	}                  
                     
	// --- activate online changes response ---
	public class TIecRtActivateOnlineChangesResp : ISdrElem
	{                                 
		/// <summary>
		/// The result comes first, then one online-changes code point response for each entry.
		/// </summary>
		public TIecRtServiceState result;

		public IList codePoints; 

		public void Write   (SdrWriter aWriter) 
		{      
			aWriter.WriteEnum (result);        	                        
			SdrBase.CheckVLength (codePoints, int.MaxValue);
			aWriter.WriteUInt ((uint) codePoints.Count);
			foreach (TIecRtOnlineChangesCodePointResp _tempElem in codePoints)
				_tempElem.Write (aWriter);
		}
                                  
		public void Read (SdrReader aReader)   
		{                                      
			result = (TIecRtServiceState) aReader.ReadEnum (typeof (TIecRtServiceState));	                        
			uint codePoints__length = aReader.ReadUInt ();
			SdrBase.CheckLength (codePoints__length, int.MaxValue);
			ArrayList codePoints__list = new ArrayList ();
			for (uint _mLength = 0; _mLength < codePoints__length; _mLength++)
			{                                  
				TIecRtOnlineChangesCodePointResp _tempElem = new TIecRtOnlineChangesCodePointResp ();
				_tempElem.Read (aReader);
				codePoints__list.Add (_tempElem);
			}                                  
			codePoints = (TIecRtOnlineChangesCodePointResp[]) codePoints__list.ToArray (typeof (TIecRtOnlineChangesCodePointResp));
		}                                      
	}                  

	/// <summary>
	/// Used as the payload for union kinds that carry no data. Both methods are empty, so these
	/// arms add no bytes and consume none.
	/// </summary>
	public class TSdrVoid : ISdrElem
	{
		public void Write	(SdrWriter aWriter)
		{             
		}                                           
		public void Read   	(SdrReader aReader)	
		{             
		}                
	}
}
