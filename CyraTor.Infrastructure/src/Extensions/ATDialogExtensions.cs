/*
 * Answers questions about dialogs. A dialog counts as encrypted when the stamp on its group, or on
 * its profile if it has no group, is neither empty nor zero. It also reports whether a dialog
 * title can be shown, whether the dialog is the system dialog, and whether a dialog id is one of
 * the reserved draft ids.
 */
using System;
using CyraTor.Protocol.Application;
using Google.ProtocolBuffers;

namespace CyraTor.Extensions
{
    public static class ATDialogExtensions
    {
        /// <summary>
        /// The draft dialog of a new group chat (902 is a broadcast, 903 an encrypted chat).
        /// </summary>
        public const ulong GroupDialog = 901;

        public static bool IsEncrypted(this ATDialog dialog)
		{
			ByteString stamp = ByteString.Empty;
			if (dialog.HasGroup)
			{
				stamp = dialog.Group.EncryptionStamp;
			}
			else
			{
				stamp = dialog.Profile.EncryptionStamp;
			}
			return !stamp.IsEmptyOrZero();
		}

        public static bool HasTitle(this ATDialog dialog)
        {
            if(dialog.HasGroup)
            {
                bool hasTitle = dialog.Group.HasTitle;
                // An encrypted group's title counts only if the key whose stamp matches the group
                // stamp has non-blank text; if no key in KeyList matches, the group's own HasTitle
                // stands.
                if (hasTitle && !dialog.Group.EncryptionStamp.IsEmptyOrZero())
                {
                    foreach (var key in dialog.KeyList)
                    {
                        if (key.Stamp.Equals(dialog.Group.EncryptionStamp))
                        {
                            hasTitle = !String.IsNullOrWhiteSpace(key.Key);
                            break;
                        }
                    }
                }
                return hasTitle;
            }
            // Dialogs without a group always report a title.
            return true;
        }

        public static bool IsSystem(this ATDialog dialog)
        {
            // Only dialog id 911 is treated as the system dialog.
            return dialog.Did == 911UL;
        }

		public static bool IsSystemCreated(this ulong dialogId)
		{
			return dialogId == GroupDialog ||
			       dialogId == 902UL ||
			       dialogId == 903UL;
		}
    }
}
