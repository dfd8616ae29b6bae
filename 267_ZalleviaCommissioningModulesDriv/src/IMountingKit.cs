using System.Numerics;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IMountingKit : IDevice
    {
        IClutch Clutch { get; set; }

        string Family { get; set; }

        int Id { get; set; }

        string IdentCode { get; }

        int IdentificationId { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is parallel mounted.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance is parallel mounted; otherwise, <c>false</c>.
        /// </value>
        bool IsParallelMounted { get; }

        string PartNumber { get; set; }

        int? SalesStatus { get; set; }

        int? SapCacosId { get; set; }

        /// <summary>
        /// Gets or sets the type code.
        /// </summary>
        string TypeCode { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is integrated.
        /// Integrated means the mounting kit is bought and assembled usage at the Zallevia factory
        /// and is shipped together with a motor and axis as one packaged component.
        /// </summary>
        bool IsIntegrated { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is released.
        /// </summary>
        /// <value><c>true</c> if released; otherwise, <c>false</c>.</value>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the cacos identifier.
        /// </summary>
        /// <value>
        /// The cacos identifier.
        /// </value>
        int? CacosId { get; set; }

        /// <summary>
        /// Gets or sets the translation factor.
        /// </summary>
        /// <value>The translation factor.</value>
        double? Reduction { get; set; }

        /// <summary>
        /// Gets or sets the numerator.
        /// </summary>
        BigInteger Numerator { get; set; }

        /// <summary>
        /// Gets or sets the denominator.
        /// </summary>
        BigInteger Denominator { get; set; }

        /// <summary>
        /// Gets or sets the MountingKitImageId for OMS imag.
        /// </summary>
        int? MountingKitImageId { get; set; }
    }
}
