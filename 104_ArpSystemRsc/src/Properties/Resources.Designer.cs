namespace Arp.System.Rsc.Properties
{
   [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
   [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
   
   internal class Resources
   {
      private static global::System.Resources.ResourceManager resourceMan;
      
      private static global::System.Globalization.CultureInfo resourceCulture;
      
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
      internal Resources()
      {
      }
      /// <summary>
      ///   Returns the cached ResourceManager instance used by this class.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
      internal static global::System.Resources.ResourceManager ResourceManager
      {
         get
         {
            if ((resourceMan == null))
            {
               global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Arp.System.Rsc.Properties.Resources", typeof(Resources).Assembly);
               resourceMan = temp;
            }
            return resourceMan;
         }
      }
      
      /// <summary>
      ///   Overrides the current thread's CurrentUICulture property for all
      ///   resource lookups using this strongly typed resource class.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
      internal static global::System.Globalization.CultureInfo Culture
      {
         get
         {
            return resourceCulture;
         }
         set
         {
            resourceCulture = value;
         }
      }
      
      /// <summary>
      ///   Looks up a localized resource of type System.Byte[].
      /// </summary>
      internal static byte[] RenbeToRootCas
      {
         get
         {
            object obj = ResourceManager.GetObject("RenbeToRootCas", resourceCulture);
            return ((byte[])(obj));
         }
      }
      
      /// <summary>
      ///   Looks up a localized resource of type System.Byte[].
      /// </summary>
      internal static byte[] PLCnext_Test_CA
      {
         get
         {
            object obj = ResourceManager.GetObject("PLCnext_Test_CA", resourceCulture);
            return ((byte[])(obj));
         }
      }
      
      /// <summary>
      ///   Looks up a localized resource of type System.Byte[].
      /// </summary>
      internal static byte[] PLCnext_test_certificate1
      {
         get
         {
            object obj = ResourceManager.GetObject("PLCnext_test_certificate1", resourceCulture);
            return ((byte[])(obj));
         }
      }
      internal static byte[] ZalleviaRootCas
      {
         get
         {
            object obj = ResourceManager.GetObject("zallevia_ax_device_root_ca01", resourceCulture);
            return ((byte[])(obj));
         }
      }
      internal static byte[] ZalleviaTestCas
      {
         get
         {
            object obj = ResourceManager.GetObject("ZalleviaTestCas", resourceCulture);
            return ((byte[])(obj));
         }
      }
   }
}
