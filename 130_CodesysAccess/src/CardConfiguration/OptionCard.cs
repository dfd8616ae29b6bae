/*
 * Base class for the option cards. A subclass constructor fixes the channel count, which sizes the
 * parallel Names, Comments and RcAccessible arrays, and it also sets Type. CreateCard turns a
 * CardType into the matching subclass and then fills in Address and Comment. Status names come
 * from a fixed array sized by the two-argument constructor. When no such array was given, they are
 * derived from the channel names. Equality and hashing are both built from one length-prefixed
 * string of the name and comment fields.
 */
using System;
using System.Text;

namespace CodesysAccess.CardConfiguration
{
    public abstract class OptionCard : IOptionCard
    {

        #region Members
        /// <summary>
        /// Stays null unless the two-argument constructor ran; null is what makes StatusNames
        /// derive names from Names.
        /// </summary>
        private string[] statusNames;

        #endregion

        #region Properties

        /// <summary>
        /// The type of the card.
        /// </summary>
        public CardType Type { get; protected set; }

        /// <summary>
        /// The name of the card.
        /// </summary>
        public string CardName
        {
            get
            {
                // Returns the runtime class name, for example "FM265a_12", so renaming a subclass
                // changes CardName and with it the hash.
                return GetType().Name;
            }
        }

        /// <summary>
        /// The address of the card.
        /// </summary>
        public uint Address { get; set; }

        /// <summary>
        /// The comment of the card.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Names of the channels.
        /// </summary>
        public string[] Names { get; private set; }

        /// <summary>
        /// Comments of the channels.
        /// </summary>
        public string[] Comments { get; private set; }

        /// <summary>
        /// Flags to mark channels that are handled as RC Accessible Variables.
        /// </summary>
        public bool[] RcAccessible { get; private set; }

        /// <summary>
        /// Names of the status channels.
        /// </summary>
        public string[] StatusNames
        {
            get
            {
                // Derived names are built again on every read and not stored, so writes into the
                // returned array are lost; Names {"Pump", null} gives {"Pump_err", ""}.
                if (statusNames == null)
                {
                    string[] tempStatusNames = new string[Names.Length];
                    for (int i = 0; i < tempStatusNames.Length; ++i)
                    {
                        tempStatusNames[i] = String.IsNullOrEmpty(Names[i]) ? String.Empty : String.Format("{0}_err", Names[i]);
                    }                                        
                    return tempStatusNames;
                }
                // A fixed array is returned as is; its elements start null and don't follow Names.
                return statusNames;
            }
            private set
            {
                statusNames = value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionCard"/> class.
        /// </summary>
        /// <param name="channelCount">The channel count.</param>
        protected OptionCard(uint channelCount)
        {
            // All three arrays have length channelCount and can't be replaced from outside, only
            // their elements; zero gives empty arrays.
            this.Names = new string[channelCount];
            this.Comments = new string[channelCount];
            this.RcAccessible = new bool[channelCount];
        }

        protected OptionCard(uint channelCount , uint statusCount) : this(channelCount)
        {      
            // Runs after the one-argument constructor; statusCount is independent of channelCount,
            // for example 64 channels and 2 status names.
            this.StatusNames = new string[statusCount];
                        
        }
        #endregion


        #region Object overrides

        /// <summary>
        /// Cards count as equal when their hash codes match, so only CardName, Comment, Names and
        /// Comments count; Address, Type, RcAccessible and status names are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is OptionCard))
            {
                return false;
            }

            return GetHashCode() == obj.GetHashCode();
        }

        /// <summary>
        /// Each part is prefixed with its length, so the names "ab","c" and "a","bc" are told apart.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash all attributes concatenated to a string and return its Hash
            StringBuilder stringBuilder = new StringBuilder(this.Names.Length * 256);

            // Field order matters: card name, card comment, then every name, then every comment.
            AppendField(stringBuilder, this.CardName);
            AppendField(stringBuilder, this.Comment);
            foreach (string name in this.Names)
            {
                AppendField(stringBuilder, name);
            }

            foreach (string comment in this.Comments)
            {
                AppendField(stringBuilder, comment);
            }

            // string.GetHashCode can differ between processes on runtimes that randomize it, so
            // this value shouldn't be stored.
            return stringBuilder.ToString().GetHashCode();
        }

        private static void AppendField(StringBuilder stringBuilder, string value)
        {
            // Null becomes empty, so null and "" hash alike; "Pump" is appended as "4:Pump".
            string fieldText = value ?? string.Empty;
            stringBuilder.Append(fieldText.Length).Append(':').Append(fieldText);
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Each listed type creates its subclass, whose constructor sets Type and the channel
        /// arrays; any other value throws ApplicationException before Address or Comment is set.
        /// </summary>
        public static IOptionCard CreateCard(CardType cardType, uint address, string comment)
        {
            IOptionCard optionCard;

            switch (cardType)
            {

                case CardType.A_4E_V:
                    optionCard = new AI240a();
                    break;
                case CardType.A_4E4A_V:
                    optionCard = new AM280a();
                    break;
                case CardType.A_4E4A_A:
                    optionCard = new AM280b();
                    break;
                case CardType.A_4A_V:
                    optionCard = new AO240a();
                    break;
                case CardType.D_16E:
                    optionCard = new DI260a();
                    break;
                case CardType.D_8E8A_NP_2:
                    optionCard = new DM272a();
                    break;
                case CardType.D_6E8A_PN_2:
                    optionCard = new DM276a();
                    break;
                case CardType.D_14A_2:
                    optionCard = new DO272a();
                    break;                
                case CardType.C_2G2:
                    optionCard = new MM240a();
                    break;
                case CardType.S_2S1:
                    optionCard = new SM210a();
                    break;
                case CardType.C_2G1:
                    optionCard = new SM250a();
                    break;
                case CardType.E_4E_T_P1:
                    optionCard = new TM225a();
                    break;
                case CardType.E_6E_T_P2:
                    optionCard = new TM240a();
                    break;
                case CardType.F_PB_S_V1_12:
                    optionCard = new FM265a_12();
                    break;
                case CardType.F_PB_S_V1_32:
                    optionCard = new FM265a();
                    break;
                case CardType.F_PB_S_V1_64:
                    optionCard = new FM265a_64();
                    break;
                case CardType.F_PB_V1:
                    optionCard = new DPMaster();
                    break;
                default:
                    throw new ApplicationException("Unknown card type!");
            }

            // Set after construction because the subclass constructors take no arguments; comment
            // may be null.
            optionCard.Address = address;
            optionCard.Comment = comment;

            return optionCard;
        }

        #endregion
    }
}
