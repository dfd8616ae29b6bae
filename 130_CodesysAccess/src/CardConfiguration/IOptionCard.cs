using System;

namespace CodesysAccess.CardConfiguration
{
    /// <summary>
    /// Interface to send the configuration data for a CC-Link F plug-in.
    /// </summary>
    public interface IOptionCard
    {
        /// <summary>
        /// CC-Link IE Field optional card type
        /// </summary>
        CardType Type { get; }

        /// <summary>
        /// The card name
        /// </summary>
        string CardName { get; }

        /// <summary>
        /// First station number
        /// </summary>
        UInt32 Address { get; set; }

        /// <summary>
        /// Comment
        /// </summary>
        String Comment { get; set; }

        /// <summary>
        /// Output status names
        /// </summary>
        string[] Names { get; }

        /// <summary>
        /// Output status descriptions
        /// </summary>
        string[] Comments { get; }

        /// <summary>
        /// Flags if the RC can write
        /// </summary>
        bool[] RcAccessible { get; }

        /// <summary>
        /// Input status names
        /// </summary>
        string[] StatusNames { get; }
    }
}
