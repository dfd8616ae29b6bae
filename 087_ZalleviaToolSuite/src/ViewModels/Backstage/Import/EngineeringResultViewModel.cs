/*
 * Bindable row for one cloud engineering result, linked to its parent project node. Values are
 * copied once from the EngineeringResult. The created and modified dates are turned into
 * current-UI-culture strings at construction, so they keep that formatting afterwards.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import;

public class EngineeringResultViewModel : BindableBase
{
  private bool _isVisible;

  private string _summary;
  private string _name;
  private BitmapImage _previewImage;

  public EngineeringResultViewModel(EngineeringResult result, EngineeringProjectViewModel project)
  {
    Id = result.Id;
    // Name takes the result's Summary and Summary takes its ToolName. The import pages use Name in
    // their summary dialogs, and the Handling Guide Online page also extracts the system id from
    // it.
    Name = result.Summary;
    Summary = result.ToolName;
    Created = result.CreatedAt.ToString(System.Globalization.CultureInfo.CurrentUICulture);
    Modified = result.ModifiedAt.ToString(System.Globalization.CultureInfo.CurrentUICulture);
    IsVisible = true;
    Files = result.Files;
    // The back-reference gives the import code the project's name, id and visibility for downloads
    // and summaries.
    Project = project;
  }

  public string Id { get; }

  public string Name
  {
    get { return _name; }
    set { SetProperty(ref _name, value); }
  }

  public string Summary
  {
    get { return _summary; }
    set { SetProperty(ref _summary, value); }
  }

  public string Created { get; }

  public string Modified { get; }

  public List<FileInformation> Files { get; }

  public EngineeringProjectViewModel Project { get; }

  /// <summary>
  /// This is a plain auto-property, so changing it raises no change notification.
  /// </summary>
  public bool HasPreviewImage { get; set; }

  public BitmapImage PreviewImage
  {
    get { return _previewImage; }
    set
    {
      SetProperty(ref _previewImage, value);
    }
  }

  // Interface
  public bool IsVisible
  {
    // Only IsVisible reads its field under Lock; the other getters read without it.
    get { lock (Lock) return _isVisible; }
    set { SetProperty(ref _isVisible, value); }
  }
}
