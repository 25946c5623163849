using System;

namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Represents the routing message properties.
    /// </summary>
    public class DigiGatewayProperties
    {
        /// <summary>
        /// Only one of these dictionaries is ever used. The constructor sets only the object
        /// dictionary, so the string dictionary stays null.
        /// </summary>
        readonly IDictionary<string, object> mObjectProperties;
        readonly IDictionary<string, string> mStringProperties;

        /// <summary>
        /// The Message Type of the message.
        /// </summary>
        public string MessageType
        {
            // Every property reads and writes through the attached dictionary under the property's
            // own name, so renaming a property changes its key.
            get => GetValue(nameof(MessageType));
            set => SetValue(nameof(MessageType), value);
        }

        /// <summary>
        /// Headers Message Enqueued Time.
        /// </summary>
        public DateTime EnqueuedTimeUtc
        {
            // Reading this property throws when the key is missing, because a null string cannot
            // be parsed.
            get => GetDateTime(nameof(EnqueuedTimeUtc));
            set => SetDateTime(nameof(EnqueuedTimeUtc), value);
        }

        /// <summary>
        /// Headers DeviceId.
        /// </summary>
        public string DeviceId
        {
            get => GetValue(nameof(DeviceId));
            set => SetValue(nameof(DeviceId), value);
        }

        /// <summary>
        /// Headers Serial Number.
        /// </summary>
        public string SerialNumber
        {
            get => GetValue(nameof(SerialNumber));
            set => SetValue(nameof(SerialNumber), value);
        }

        /// <summary>
        /// Headers Model No.
        /// </summary>
        public string ModelNo
        {
            get => GetValue(nameof(ModelNo));
            set => SetValue(nameof(ModelNo), value);
        }

        /// <summary>
        /// Headers Filename.
        /// </summary>
        public string Filename
        {
            get => GetValue(nameof(Filename));
            set => SetValue(nameof(Filename), value);
        }

        /// <summary>
        /// Headers Telemetry Format.
        /// </summary>
        public string TelemetryForm
        {
            get => GetValue(nameof(TelemetryForm));
            set => SetValue(nameof(TelemetryForm), value);
        }

        /// <summary>
        /// Headers Device Type.
        /// </summary>
        public string DeviceType
        {
            get => GetValue(nameof(DeviceType));
            set => SetValue(nameof(DeviceType), value);
        }

        /// <summary>
        /// The Filename or Service of the message.
        /// </summary>
        public string DataSource
        {
            get => GetValue(nameof(DataSource));
            set => SetValue(nameof(DataSource), value);
        }

        /// <summary>
        /// Unique Guid to ID Origination of message.
        /// </summary>
        public Guid OriginGuid
        {
            get => GetGuid(nameof(OriginGuid));
            set => SetGuid(nameof(OriginGuid), value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DigiGatewayProperties"/> class.
        /// </summary>
        /// <param name="attachTo">The object to which to attach properties.</param>
        public DigiGatewayProperties(IDictionary<string, object> attachTo)
        {
            // The dictionary is attached by reference rather than copied, so setting a property
            // writes straight into the caller's dictionary.
            mObjectProperties = attachTo;
        }

        /// <summary>
        /// Gets the value as a <see cref="Guid"/> by name.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the attribute, or <see cref="Guid.Empty"/> if not found.</returns>
        protected Guid GetGuid(string name)
        {
            string text = GetValue(name);

            // A missing or empty value reads as Guid.Empty instead of throwing. Text that is
            // present but malformed still throws.
            if (string.IsNullOrEmpty(text))
            {
                return Guid.Empty;
            }

            return Guid.Parse(text);
        }

        /// <summary>
        /// Sets the value by name.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The value to assign.</param>
        protected void SetGuid(string name, Guid value)
        {
            // The "D" format writes a hyphenated form with no braces, which Guid.Parse reads back.
            string text = value.ToString("D");
            SetValue(name, text);
        }

        /// <summary>
        /// Gets the value by name.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the attribute, or <c>null</c> if not found.</returns>
        protected string GetValue(string name)
        {
            if (mObjectProperties != null)
            {
                object valueObject;

                // A key that is present but holds null reads the same as a missing key.
                if (!mObjectProperties.TryGetValue(name, out valueObject)
                    || valueObject == null)
                {
                    return null;
                }

                // A stored value that is not a string is returned as its ToString result.
                return valueObject.ToString();
            }

            string valueString;
            // This branch runs only when no object dictionary was attached.
            mStringProperties.TryGetValue(name, out valueString);
            return valueString;
        }

        /// <summary>
        /// Sets the value by name.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The value to assign.</param>
        protected void SetValue(string name, string value)
        {
            if (mObjectProperties != null)
            {
                // A null value is stored as a null entry; the key is not removed.
                mObjectProperties[name] = value;
                return;
            }

            mStringProperties[name] = value;
        }

        /// <summary>
        /// Gets the value as a <see cref="DateTime"/> by name.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <returns>The value of the property.</returns>
        protected DateTime GetDateTime(string name)
        {
            // The result is always Unspecified, even though the property name says UTC and the
            // round-trip text may carry an offset.
            return DateTime.SpecifyKind(DateTime.Parse(GetValue(name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Sets the value as a <see cref="DateTime"/> by name.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The value of the property.</param>
        protected void SetDateTime(string name, DateTime value)
        {
            // The round-trip "o" format keeps fractions of a second, so parsing it back gives the
            // same value.
            SetValue(name, value.ToString("o", CultureInfo.InvariantCulture));
        }
    }    
}
