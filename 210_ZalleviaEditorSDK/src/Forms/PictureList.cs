#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing.Imaging;

#endregion

namespace Zallevia.EditorSDK.Forms
{
  [ToolboxItemFilter("System.Windows.Forms"),
  Designer("System.Windows.Forms.Design.ImageListDesigner, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
  public class PictureList : Component
  {
    #region Fields

    private string pictureNamespace = "Zallevia.EditorSDK.EmbeddedResources.";
    private PictureCollection pictures;

    #endregion

    #region Properties

    /// <summary>
    /// Defines the Picture namespaces.
    /// </summary>
    [Category("Editor - Picture"),
    DefaultValue("Zallevia.EditorSDK.EmbeddedResources.")]
    public string PictureNamespace
    {
      get
      {
        return pictureNamespace;
      }
      set
      {
        pictureNamespace = value;
      }
    }

    /// <summary>
    /// Adds a picture.
    /// </summary>
    /// <param name="filenamePicture">name of the filenamePicture file.</param>
    public void Add(string filenamePicture)
    {
      Add(pictureNamespace, filenamePicture);
    }

    /// <summary>
    /// Adds a picture.
    /// </summary>
    /// <param name="filenamePicture">name of the filenamePicture file.</param>
    public void Add(string namespacePicture, string filenamePicture)
    {
      Assembly assembly = Assembly.GetExecutingAssembly(); //assembly containing the resources
      Add(assembly, namespacePicture, filenamePicture);
    }

    /// <summary>
    /// Adds a picture.
    /// </summary>
    /// <param name="filenamePicture">name of the filenamePicture file.</param>
    public void Add(Assembly assembly, string filenamePicture)
    {
      if (assembly == null)
        throw new ArgumentNullException("assembly");

      string name = "";
      name = filenamePicture; 
      Stream stream = assembly.GetManifestResourceStream(name);
      if (stream != null)
      {
        Image image = Image.FromStream(stream);
        Pictures.Add(image);
      }
    }

    /// <summary>
    /// Adds a picture.
    /// </summary>
    /// <param name="filenamePicture">name of the filenamePicture file.</param>
    public void Add(Assembly assembly, string namespacePicture, string filenamePicture)
    {
      string name = "";
      if (namespacePicture != null && namespacePicture != string.Empty)
      {
        if (namespacePicture.LastIndexOf('.') != namespacePicture.Length - 1)
        {
          name = namespacePicture + "." + filenamePicture; 
        }
        else
        {
          name = namespacePicture + filenamePicture; 
        }
      }
      else
      {
        name = filenamePicture; 
      }

      Stream stream = assembly.GetManifestResourceStream(name);
      if (stream != null)
      {
        Image image = Image.FromStream(stream);
        Pictures.Add(image);
      }
    }


    /// <summary>
    /// Returns the number of pictures.
    /// </summary>
    public int Count()
    {
      return Pictures.Count;
    }

    /// <summary>
    /// This list contains all images associated with this <see cref="PictureList"/>.
    /// </summary>
    [Category("Appearance"),
    Description("The Picture collection. It can be used to add pictures at design time."),
    DefaultValue(null),
    MergableProperty(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public PictureCollection Pictures
    {
      get
      {
        if (this.pictures == null)
        {
          pictures = new PictureCollection(this);
        }

        return this.pictures;
      }
    }

    #endregion

    #region PictureCollection

    [Editor("System.Windows.Forms.Design.ImageCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    public class PictureCollection : IList
    {
      #region Constructor

      public PictureCollection(PictureList owner)
      {
        list = new ArrayList();
      }

      #endregion

      #region Image List specific methods

      /// <summary>
      /// The number of the Pictures.
      /// Note that all other indexes in this class are 0
      /// bases as usual.
      /// </summary>
      public int Count
      {
        get
        {
          return list.Count;
        }
      }

      /// <summary>
      /// Remove all the items from the list.
      /// </summary>
      public void Clear()
      {
        list.Clear();
      }

      /// <summary>
      /// Gets or sets our internal Image collection at the specified index.
      /// </summary>
      public Image this[int index]
      {
        get
        {
          return (Image)list[index];
        }
        set
        {
          list[index] = value;
        }
      }

      /// <summary>
      /// Adds the specified Image to the collection.
      /// </summary>
      public void Add(Image image)
      {
        ((IList)this).Add(image);
      }

      /// <summary>
      /// Gets an enumerator.
      /// </summary>
      /// <returns>The enumerator to return.</returns>
      public IEnumerator GetEnumerator()
      {
        return list.GetEnumerator();
      }

      /// <summary>
      /// Determines whether the collection contains the specified Image.
      /// </summary>
      public bool Contains(Image image)
      {
        return list.Contains(image);
      }
      #endregion

      #region ICollection implementation

      void ICollection.CopyTo(Array array, int index)
      {
        throw new NotSupportedException();
      }

      object ICollection.SyncRoot
      {
        get
        {
          return this;
        }
      }

      bool ICollection.IsSynchronized
      {
        get
        {
          return false;
        }
      }

      #endregion

      #region IList implementation

      int IList.Add(object value)
      {
        if (value is Image || value is Icon)
          return list.Add(value);
        else
          throw new ArgumentException(value.GetType().ToString());
      }


      bool IList.Contains(object value)
      {
        return list.Contains(value);
      }

      int IList.IndexOf(object value)
      {
        return list.IndexOf(value);
      }

      void IList.Insert(int index, object value)
      {
        throw new NotSupportedException();
      }

      void IList.Remove(object value)
      {
        throw new NotSupportedException();
      }

      void IList.RemoveAt(int index)
      {
        throw new NotSupportedException();
      }


      bool IList.IsReadOnly
      {
        get
        {
          return false;
        }
      }

      bool IList.IsFixedSize
      {
        get
        {
          return false;
        }
      }

      object IList.this[int index]
      {
        get
        {
          return list[index];

        }
        set
        {
          if (value is Image || value is Icon)
            list[index] = value;
          else
            throw new ArgumentException(value.GetType().ToString());
        }
      }

      #endregion

      #region Fields

      private ArrayList list;

      #endregion

    }

    #endregion

   } // end PictureList

}
