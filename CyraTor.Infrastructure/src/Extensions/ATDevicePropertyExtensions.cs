/*
 * Resets a device property to fixed defaults: sounds 0, alerts and previews on, encrypted preview
 * off, chat mode Normal. Fields outside that set keep their current values.
 */
using CyraTor.Protocol.Application;

namespace CyraTor.Extensions
{
    public static class ATDevicePropertyExtensions
    {
        public static ATDeviceProperty ToDefault(this ATDeviceProperty property)
        {
            // ToBuilder makes a new builder, so the message passed in is not changed.
            return ToDefault(property.ToBuilder());
        }

        public static ATDeviceProperty ToDefault(this ATDeviceProperty.Builder builder)
        {
            ATDeviceProperty def = new ATDeviceProperty.Builder
            {
                GroupSound = 0u,
                MessageSound = 0u,
                ShowAlerts = true,
                ShowGroupAlerts = true,
                ShowMessageAlerts = true,
                ShowPreviewInAlerts = true,
                ShowEncryptedPreviewInAlerts = false,
                ChatModeProperty = new PBChatModeProperty.Builder { ChatMode = PBChatMode.Normal }.Build()
            }.Build();

            // MergeFrom copies each field that is set in def over the builder's value. These
            // defaults therefore replace existing settings rather than only filling gaps.
            return builder.MergeFrom(def).Build();
        }
    }
}
