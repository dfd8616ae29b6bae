/*
 * Builds a ten-character serial number string by turning bytes of the three operands into
 * characters, most significant byte first. It takes four characters from each of the first two
 * operands and two from the low half of the third, and joins them in operand order.
 */
using System.Text;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.FunctionalSafetyModule
{
  internal class SetSerialNumber : FunctionCalc
  {
    protected override Variant Calculate()
    {
      const uint serialNumberLength = 4;
      string serialNumber1And0 = ConvertUintToAsciiString((uint)Operands[0].Var.Value, serialNumberLength);
      string serialNumber3And2 = ConvertUintToAsciiString((uint)Operands[1].Var.Value, serialNumberLength);
      string serialNumber4 = ConvertUintToAsciiString((uint)Operands[2].Var.Value, 2);

      return string.Format("{0}{1}{2}", serialNumber1And0, serialNumber3And2, serialNumber4);
    }

    protected override int RequiredOperands
    {
      get { return 3; }
    }

    protected override int MaxOperands
    {
      get { return RequiredOperands; }
    }

    protected override string Operation
    {
      get { return "SetSerialNumber"; }
    }

    /// <summary>
    /// A length of 4 emits all four bytes and any other length emits only the low two, so
    /// 0x41424344 with length 4 gives "ABCD" and 0x4142 with length 2 gives "AB".
    /// </summary>
    private static string ConvertUintToAsciiString(uint value, uint length)
    {
      uint serialNumberByte3 = 0;
      uint serialNumberByte2 = 0;
      if (length == 4)
      {
        serialNumberByte3 = (value & 0xff000000) >> 24;            //Byte 3 (MSB) with mask = 0xff000000
        serialNumberByte2 = (value & 0x00ff0000) >> 16;            //Byte 2 with mask = 0x00ff0000
      }
      
      uint serialNumberByte1 = (value & 0x0000ff00) >> 8;        //Byte 1 with mask = 0x0000ff00
      uint serialNumberByte0 = (value & 0x000000ff);             //Byte 0 (LSB) with mask = 0x000000ff

      var str = new StringBuilder();
      if (length == 4)
      {
        // Each byte is 0-255, below the surrogate range, so ConvertFromUtf32 always succeeds; a
        // zero byte still adds a NUL character.
        str.Append(char.ConvertFromUtf32((int)serialNumberByte3));
        str.Append(char.ConvertFromUtf32((int)serialNumberByte2));
      }
      str.Append(char.ConvertFromUtf32((int)serialNumberByte1));
      str.Append(char.ConvertFromUtf32((int)serialNumberByte0));

      return str.ToString();
    }
  }
}
