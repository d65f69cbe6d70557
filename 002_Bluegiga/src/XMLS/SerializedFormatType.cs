/*
 * Two serialization formats: Binary is 0, Document is 1.
 */
namespace XMLS
{
	public enum SerializedFormatType
	{
		Binary, Document
	}
}
