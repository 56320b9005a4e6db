// Stand-in for XMLLanguageHelper of the MES client framework: reads a language file of the form
// <Language><Text Key="Query" zh-CN="..." en-US="..."/></Language>, one attribute per language.
namespace MES.Language
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class XMLLanguageHelper : LanguageHelper
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public XMLLanguageHelper(string file, string language)
        {
            foreach (XElement text in XDocument.Load(file).Root.Elements("Text"))
            {
                XAttribute translation = text.Attribute(language);
                if (translation != null)
                {
                    this.texts[(string)text.Attribute("Key")] = translation.Value;
                }
            }
        }

        public override string SetLanguageText(string text)
        {
            string translation;
            return this.texts.TryGetValue(text, out translation) ? translation : text;
        }
    }
}
