namespace CCWin.SkinControl {
    using System;
    using System.Reflection;
    
    
    public class HtmlFontPropertyConverter : global::System.ComponentModel.ExpandableObjectConverter {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context) {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary values) {
            string name = (string)values["Name"];
            HtmlFontSize size = (HtmlFontSize)values["Size"];
            bool bold = (bool)values["Bold"];
            bool italic = (bool)values["Italic"];
            bool underline = (bool)values["Underline"];
            bool strikeout = (bool)values["Strikeout"];
            bool subscript = (bool)values["Subscript"];
            bool superscript = (bool)values["Superscript"];
            return new HtmlFontProperty(name, size, bold, italic, underline, strikeout, subscript, superscript);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType) {
            if (
            ((destinationType == typeof(string)) 
                        || (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)))) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType) {
            if ((value is HtmlFontProperty)) {
                HtmlFontProperty font = (HtmlFontProperty)value;
                if ((destinationType == typeof(string))) {
                    return font.ToString();
                }
                if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))) {
                    object[] arguments = new object[8];
                    System.Type[] argumentTypes = new System.Type[8];
                    arguments[0] = font.Name;
                    argumentTypes[0] = typeof(string);
                    arguments[1] = font.Size;
                    argumentTypes[1] = typeof(HtmlFontSize);
                    arguments[2] = font.Bold;
                    argumentTypes[2] = typeof(bool);
                    arguments[3] = font.Italic;
                    argumentTypes[3] = typeof(bool);
                    arguments[4] = font.Underline;
                    argumentTypes[4] = typeof(bool);
                    arguments[5] = font.Strikeout;
                    argumentTypes[5] = typeof(bool);
                    arguments[6] = font.Subscript;
                    argumentTypes[6] = typeof(bool);
                    arguments[7] = font.Superscript;
                    argumentTypes[7] = typeof(bool);
                    System.Reflection.ConstructorInfo constructor = typeof(HtmlFontProperty).GetConstructor(argumentTypes);
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, arguments);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType) {
            if (
            ((sourceType == typeof(string)) 
                        || base.CanConvertFrom(context, sourceType))) {
                return true;
            }
            return false;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
            if (!(value is string)) {
                return base.ConvertFrom(context, culture, value);
            }
            string text = (string)value;
            HtmlFontProperty font = new HtmlFontProperty(string.Empty);
            try {
                string fontName = string.Empty;
                string fontSize = string.Empty;
                System.Text.RegularExpressions.Regex regex =
                  new System.Text.RegularExpressions.Regex(
                    global::ResourceStrings.ResourceStrings.F5dtRJAvn7(9510),
                    System.Text.RegularExpressions.RegexOptions.Compiled
                    | System.Text.RegularExpressions.RegexOptions.ExplicitCapture
                    | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                System.Text.RegularExpressions.Match match = regex.Match(text);
                if (match.Success) {
                    fontName = match.Result(global::ResourceStrings.ResourceStrings.F5dtRJAvn7(9596));
                    fontSize = match.Result(global::ResourceStrings.ResourceStrings.F5dtRJAvn7(9614));
                    System.Globalization.TextInfo textInfo = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;
                    font.Name = textInfo.ToTitleCase(fontName);
                    if ((fontSize == string.Empty)) {
                        fontSize = global::ResourceStrings.ResourceStrings.F5dtRJAvn7(9632);
                    }
                    font.Size =
                      (HtmlFontSize)(Enum.Parse(typeof(HtmlFontSize), fontSize, true));
                }
            }
            catch (Exception) {
                font.Name = string.Empty;
            }
            if ((HtmlFontProperty.IsNull(font))) {
                string message =
                  string.Format(global::ResourceStrings.ResourceStrings.F5dtRJAvn7(9646),
                          text, string.Join(", ", Enum.GetNames(typeof(HtmlFontSize))));
                throw new System.ArgumentException(message);
            }
            return font;
        }
    }
}
