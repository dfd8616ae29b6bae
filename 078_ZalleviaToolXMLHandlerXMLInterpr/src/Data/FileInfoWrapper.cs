namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Records in which of the three device files (default, optional, firmware) an entry appears.
    /// A null flag means that file was not looked at.
    /// </summary>
    public class FileInfoWrapper
    {
        public FileInfoWrapper(FileSourceEnum fileSourceEnum)
        {
            FileSourceEnum = fileSourceEnum;
            SetIsInLabel(fileSourceEnum, true);
        }

        public FileInfoWrapper(bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict)
        {
            IsInDefault = isInDefault;
            IsInOptional = isInOptional;
            IsInFirmware = isInFirmware;
            HasHardConflict = hasHardConflict;
            FileSourceEnum = isInDefault == true ? FileSourceEnum.Default : isInOptional == true ? FileSourceEnum.Optional : FileSourceEnum.Firmware;
        }

        public FileSourceEnum FileSourceEnum { get; }

        public bool? IsInDefault { get; set; }

        public bool? IsInOptional { get; set; }

        public bool? IsInFirmware { get; set; }

        public bool HasHardConflict { get; set; }

        /// <summary>
        /// Marks whether the entry is present in the given file.
        /// </summary>
        public void SetIsInLabel(FileSourceEnum fileSourceEnum, bool value)
        {
            switch (fileSourceEnum)
            {
                case FileSourceEnum.Default:
                    IsInDefault = value;
                    break;
                case FileSourceEnum.Optional:
                    IsInOptional = value;
                    break;
                case FileSourceEnum.Firmware:
                    IsInFirmware = value;
                    break;
            }
        }

        /// <summary>
        /// Takes over the flags that the replaced entry had collected for the files other than
        /// this entry's own source, and its hard conflict.
        /// </summary>
        public void UpdateFileInfoWrapperInformation(FileInfoWrapper other, FileSourceEnum targetFileSourceEnum, FileSourceEnum sourceFileSourceEnum)
        {
            if (other == null)
            {
                return;
            }

            if (sourceFileSourceEnum != FileSourceEnum.Default && other.IsInDefault.HasValue)
            {
                IsInDefault = other.IsInDefault;
            }

            if (sourceFileSourceEnum != FileSourceEnum.Optional && other.IsInOptional.HasValue)
            {
                IsInOptional = other.IsInOptional;
            }

            if (sourceFileSourceEnum != FileSourceEnum.Firmware && other.IsInFirmware.HasValue)
            {
                IsInFirmware = other.IsInFirmware;
            }

            HasHardConflict |= other.HasHardConflict;
        }
    }
}
