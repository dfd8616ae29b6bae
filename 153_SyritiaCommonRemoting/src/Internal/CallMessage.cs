/*
 * Describes one outgoing method call as arrays of argument tags and values plus a tag for the
 * return value. It also holds the argument counts and whether any argument carries a stream. It
 * can be built from explicit tags, or from an IMethodCallMessage, in which case the tags, values
 * and counts come from TagInfo.GetArgTags and the return marshalling comes from the message's
 * properties. Properties, MethodSignature, MethodBase and InArgs read that original message.
 */
using System;
using System.Linq;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting.Messaging;

namespace Syritia.CommonRemoting.Internal {

    public class CallMessage
    {
        TagInfo[] argTags;
        object[] args;

        int argCount;
        int inArgCount;
        int outArgCount;

        TagInfo returnTag;

        IMethodCallMessage originalMessage;

        /// <summary>
        /// This constructor keeps no IMethodCallMessage, so the forwarding properties at the end of
        /// the class need an instance built by the other constructor.
        /// </summary>
        public CallMessage(TagInfo[] argTags, object[] args, TagInfo returnTag)
        {
            this.argTags = argTags;
            this.args = args;

            this.returnTag = returnTag;

            foreach (TagInfo t in argTags)
            {
                this.ArgCount += 1;

                // Each tag counts once toward ArgCount and once toward either the out count or the
                // in count; only in arguments can set HasSendStream. Example: tags in, out and
                // in-with-stream give ArgCount 3, outArgCount 1, InArgCount 2 and HasSendStream
                // true.
                if (t.IsOut) {
                    outArgCount += 1;
                }
                else {
                    HasSendStream = HasSendStream || t.HasStream;
                    inArgCount += 1;
                }
            }
        }

        internal TagInfo[] ArgTags
        {
            get { return argTags; }
            set { 
                argTags = value;
            }
        }

        internal object[] Args
        {
            get { return args; }
            set { 
                args = value; 
            }
        }

        internal TagInfo ReturnTag
        {
            get { return returnTag; }
            set { 
                returnTag = value;
            }
        }

        internal int InArgCount
        {
            get
            {
                return inArgCount;
            }
            set
            {
                inArgCount = value;
            }
        }

        internal int ArgCount
        {
            get
            {
                return argCount;
            }
            set
            {
                argCount = value;
            }
        }

        internal bool HasSendStream { get; }

        internal CallMessage(IMethodCallMessage callMessage)
        {
            originalMessage = callMessage;

            TagInfo.GetArgTags(callMessage, out argTags, out args, out inArgCount, out outArgCount);
            argCount = args.Length;

            Type returnType = ((MethodInfo)originalMessage.MethodBase).ReturnType;
            SyritiaMarshalType marshalType = SyritiaMarshalType.None;

            if (returnType != typeof(void)) {
                // The marshalling array is indexed by the out-argument count, so a method with two
                // out parameters uses element 2. Void methods skip the lookup and keep
                // SyritiaMarshalType.None.
                marshalType = ((SyritiaMarshalType[])originalMessage.Properties["SyritiaOutMarshalling"])[outArgCount];
            }

            returnTag = new TagInfo(((MethodInfo)originalMessage.MethodBase).ReturnType, marshalType);
            // Unlike the explicit-tag constructor, every tag here, out tags included, counts
            // toward HasSendStream.
            HasSendStream = argTags.Any(t => t.HasStream);
        }

        internal IDictionary Properties
        {
            get
            {
                return originalMessage.Properties;
            }
        }

        internal object MethodSignature
        {
            get
            {
                return originalMessage.MethodSignature;
            }
        }

        internal MethodBase MethodBase
        {
            get
            {
                return originalMessage.MethodBase;
            }
        }

        internal object[] InArgs
        {
            get
            {
                return originalMessage.InArgs;
            }
        }
    }
}
