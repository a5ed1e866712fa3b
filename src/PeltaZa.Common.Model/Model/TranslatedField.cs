/*
 * Names an entity field that needs translation, together with how that translation is treated. The
 * one-argument constructor makes the field Mandatory.
 */
namespace PeltaZa.Common.Model.Model {
    public class TranslatedField {
        public string Name { get; set; }
        public TranslationType TranslationType { get; set; }

        public TranslatedField(string name) {
            Name = name;
            TranslationType = TranslationType.Mandatory;
        }

        public TranslatedField(string name, TranslationType translationType) {
            Name = name;
            TranslationType = translationType;
        }
    }
}
