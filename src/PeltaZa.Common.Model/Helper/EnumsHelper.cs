using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using PeltaZa.Common.Model.Attributes;
using PeltaZa.Common.Model.Model;
using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.Model.Helper {
    public static class EnumsHelper {
        
        /// <summary>
        /// Gets the value from the description attribute for an enum constant.
        /// If not found it returns the default value specified.
        /// </summary>
        /// <typeparam name="T">Type of enum</typeparam>
        /// <param name="description">Description to retrieve value</param>
        /// <param name="defaultValue">Default value (if none found)</param>
        public static T GetValueFromDescription<T>(string description, T defaultValue) {
            var type = typeof(T);
            if (!type.IsEnum) return defaultValue;

            // GetFields returns only public fields here, which for an enum are its constants, so
            // the instance value__ field is never matched.
            var fields = type.GetFields();
            foreach (var field in fields) {
                // A constant with a Description is matched only by that text; its own name is
                // checked only when it has no Description attribute. Matching is exact and
                // case-sensitive, and the first matching constant in field order wins, so
                // duplicate descriptions resolve to the earliest one.
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute) {
                    if (attribute.Description != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                } else {
                    if (field.Name != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets the value from the description attribute for an enum constant.
        /// If not found, it throws an exception.
        /// </summary>
        /// <typeparam name="T">Type of enum</typeparam>
        /// <param name="description">Description to retrieve value</param>
        public static T GetValueFromDescription<T>(string description) {
            var type = typeof(T);
            // Unlike the overload with a default, a non-enum type argument is an error here rather
            // than a silent fallback.
            if (!type.IsEnum) throw new InvalidOperationException();

            var fields = type.GetFields();
            foreach (var field in fields) {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute) {
                    if (attribute.Description != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                } else {
                    if (field.Name != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                }
            }

            // Reached for a null or unmatched description, since no constant's text or name equals
            // it.
            throw new ArgumentException("Not found.", nameof(description));
        }

        /// <summary>
        /// Gets the value from the custom description attribute for an enum constant.
        /// If not found, it throws an exception.
        /// </summary>
        /// <typeparam name="T">Type of enum</typeparam>
        /// <param name="description">Description to retrieve value</param>
        public static T GetValueFromCustomDescription<T>(string description) {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            var fields = type.GetFields();
            foreach (var field in fields) {
                // Same lookup rule as the Description overloads, but keyed on
                // CustomDescription.Text.
                if (Attribute.GetCustomAttribute(field, typeof(CustomDescription)) is CustomDescription attribute) {
                    if (attribute.Text != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                } else {
                    if (field.Name != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                }
            }

            throw new ArgumentException("Not found.", nameof(description));
        }

        /// <summary>
        /// Gets the value from the custom description attribute for an enum constant.
        /// If not found it returns the default value specified.
        /// </summary>
        /// <typeparam name="T">Type of enum</typeparam>
        /// <param name="description">Description to retrieve value</param>
        /// <param name="defaultValue">Default value (if none found)</param>
        public static T GetValueFromCustomDescription<T>(string description, T defaultValue) {
            var type = typeof(T);
            if (!type.IsEnum) return defaultValue;

            var fields = type.GetFields();
            foreach (var field in fields) {
                if (Attribute.GetCustomAttribute(field, typeof(CustomDescription)) is CustomDescription attribute) {
                    if (attribute.Text != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                } else {
                    if (field.Name != description) continue;

                    var value = field.GetValue(null);
                    return (T) value;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets the description attribute for an enum constant. 
        /// If none found, returns null.
        /// </summary>
        public static string GetDescription(this System.Enum value) {
            var type = value.GetType();
            // GetName yields null for a value with no named constant, such as a combined flags
            // value or an out-of-range cast, so such values return null instead of throwing.
            var name = Enum.GetName(type, value);
            if (name == null) return null;

            var memInfo = type.GetField(name);
            if (memInfo == null) return null;

            // Returns null, not the constant name, when the attribute is absent.
            if (Attribute.GetCustomAttribute(memInfo, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                return attribute.Description;

            return null;
        }

        public static string GetCustomDescription(this Enum enumVal) {
            var attribute = GetAttributeOfType<CustomDescription>(enumVal);
            // Returns an empty string rather than null when no CustomDescription is present,
            // unlike GetDescription.
            return attribute != null ? attribute.Text : string.Empty;
        }

        public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute {
            var type = enumVal.GetType().GetTypeInfo();
            // First throws InvalidOperationException when ToString does not match a declared
            // member, which happens for unnamed numeric values or combined flags.
            var memInfo = type.DeclaredMembers.First(x => x.Name == enumVal.ToString());
            return memInfo.GetCustomAttribute<T>();
        }
    }
}
