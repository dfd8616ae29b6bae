using System.Collections.Generic;
using System.Linq;
using System.Text;
using CmmtAs.Tests;
using Xunit;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Drives.Tests
{
    /// <summary>
    /// 067: the method list's input variables of other types than the device file's method holds, built on its input.
    /// </summary>
    public class MethodVarContainerTests
    {
        private static IMethodDefinition Home()
        {
            var model = new DataModelTests.DriveDataModel { Messenger = TestLogger.Messenger() };
            model.DeviceXmlInterpreterMerger = new DeviceXmlInterpreterMerger(new SchemaValidatorFactory(),
                new KeyValuePair<string, byte[]>("Default.xml", Encoding.UTF8.GetBytes(DataModelTests.DeviceXml)));
            return model.GetMethodList().Single(m => m.XmlName == "Home");
        }

        [Fact]
        public void ATextInputTakesNullAsItsValue()
        {
            var home = Home();
            var text = new StringVarContainer(home, home.InputParameters.Single(), "abc", null, new TranslationContainer());

            text.ObjectValue = null;

            Assert.Null(text.Value);
        }

        [Fact]
        public void ADoubleInputShowsEachOfItsBytesWithTwoHexDigits()
        {
            var home = Home();
            var number = new DoubleVarContainer(home, home.InputParameters.Single(), 1.0, new TranslationContainer());

            Assert.Equal("0x000000000000F03F", number.ValueTextInHex);
        }
    }
}
