using System.ComponentModel.DataAnnotations;

namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Enum HTTP-Methods
    /// </summary>
    public enum HttpMethodType
    {
        /// <summary>
        /// HTTP-GET
        /// </summary>
        [Display(Name="GET")]
        Get=0,
        /// <summary>
        ///  HTTP-POST
        /// </summary>
        [Display( Name = "POST" )]
        Post=1,

        /// <summary>
        /// HTTP-PUT
        /// </summary>
        [Display( Name = "PUT" )]
        Put=2,

        /// <summary>
        /// HTTP-DELETE
        /// </summary>
        [Display( Name = "DELETE" )]
        Delete=3
    }
}
