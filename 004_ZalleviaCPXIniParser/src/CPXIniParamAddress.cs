using System;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Module.ini' and 'cpmodule.ini' [PARAM?] entries
    /// </summary>
    public class CPXIniParamAddress {
        /// <summary>
        /// Creates a new Instance of ParamAddress
        /// </summary>
        /// <param name="group">The paramaterion group</param>
        /// <param name="number">Parameter to use as selector</param>
        /// <param name="type">Indicates if value is in/out or parameter value</param>
        /// <param name="startbyte">The storage location of the startbyte</param>
        /// <param name="startbit">The storage location of the startbit</param>
        /// <param name="length">The lenth in bits</param>
        public CPXIniParamAddress(CPXIniParameterGroup group, int number, int type, int startbyte, int startbit, int length) {
            Group = group;
            Number = number;

            // The raw type code is split into kind and channel. 64 means a module-wide parameter
            // with no channel. 0..63 means an output on that channel. 128..193 means an input on
            // channel type-128, so 130 gives input channel 2.
            if (type == 64) {
                Type = CPXIniParamType.Module;
                Channel = -1;
            } else if (type < 64 && type >= 0) {
                Type = CPXIniParamType.Output;
                Channel = type;
            } else if (type >= 128 && type <= 193) {
                Type = CPXIniParamType.Input;
                Channel = type - 128;
            }


            StartByte = startbyte;
            StartBit = startbit;
            Length = length;
        }

        /// <summary>
        /// Creates a new Instance of ParamAddress
        /// </summary>
        /// <param name="group">The paramaterion group</param>
        /// <param name="number">Parameter to use as selector</param>
        /// <param name="startbyte">The storage location of the startbyte</param>
        /// <param name="startbit">The storage location of the startbit</param>
        /// <param name="length">The lenth in bits</param>
        public CPXIniParamAddress(CPXIniParameterGroup group, int number,int startbyte, int startbit, int length) {
            Group = group;
            Number = number;
            StartByte = startbyte;
            StartBit = startbit;
            Length = length;
            // Addresses without a type code are always classed as Other and have no channel (-1).
            Channel = -1;
            Type = CPXIniParamType.Other;
        }

        /// <summary>
        /// The parameter-group of the addressing
        /// </summary>
        public CPXIniParameterGroup Group { get; set; }

        /// <summary>
        /// The address of the parameter value
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// The type of the address, namely input, ouput, or module
        /// </summary>
        public CPXIniParamType Type { get; set; }

        /// <summary>
        /// The associated channel
        /// </summary>
        public int Channel { get; set; }

        /// <summary>
        /// The start byte of the parameter
        /// </summary>
        public int StartByte { get; set; }

        /// <summary>
        /// The start bit of the parameter
        /// </summary>
        public int StartBit { get; set; }

        /// <summary>
        /// The bit-length of the parameter
        /// </summary>
        public int Length { get; set; }
    }
}
