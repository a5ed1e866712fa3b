using System;

namespace PeltaZa.Common.Model.Attributes {
    /// <summary>
    /// Second description text for an enum constant, read by EnumsHelper.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CustomDescription : Attribute {
        public string Text { get; }

        public CustomDescription(string text) {
            Text = text;
        }
    }
}
