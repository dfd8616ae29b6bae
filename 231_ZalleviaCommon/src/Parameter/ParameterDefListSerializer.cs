namespace Zallevia.Common.Parameter
{
	/// <summary>
	/// Serializer of parameter definition lists (ParameterDefList root, see ctParameterDefList).
	/// </summary>
	public class ParameterDefListSerializer : System.Xml.Serialization.XmlSerializer
	{
		public ParameterDefListSerializer()
			: base(typeof(ctParameterDefList))
		{
		}
	}
}
