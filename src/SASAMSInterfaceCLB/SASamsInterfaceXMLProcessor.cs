namespace SASAMSInterfaceCLBPrj
{
	public class SASamsInterfaceXMLProcessor
	{
		private global::System.Xml.XmlDocument document;

		public void createDocument()
		{
			this.document = new global::System.Xml.XmlDocument();
		}

		public void getDocument(string fileName, string rootName)
		{
			this.document.Load(fileName);
			if (this.document.DocumentElement.Name != rootName)
			{
				throw new global::System.Xml.XmlException("The document '" + fileName + "' has no root element '" + rootName + "'");
			}
		}

		public string getAnyNodeValue(string xpath)
		{
			global::System.Xml.XmlNode node = this.document.SelectSingleNode(xpath);
			if (node == null)
			{
				return null;
			}
			return node.InnerText;
		}
	}
}
