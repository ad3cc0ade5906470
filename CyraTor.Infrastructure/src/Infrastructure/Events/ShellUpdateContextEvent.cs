/*
 * Prism event that sends a new shell context: a title, user and dialog ids, and nullable flags for
 * progress visibility and the main menu. Its args also implement IShellContext.
 */
using CyraTor.Infrastructure.Models;
using Prism.Events;
using System;

namespace CyraTor.Infrastructure.Events
{
    public class ShellUpdateContextEvent : PubSubEvent<ShellUpdateContextEventArgs>
    {
    }

    public class ShellUpdateContextEventArgs : EventArgs, IShellContext
    {
        public ShellUpdateContextEventArgs() : base() { }
        public string Title { get; set; }
        public bool? ProgressVisibility { get; set; }
        public ulong UserId { get; set; }
        public ulong DialogId { get; set; }
        public bool? IsMainMenuActive { get; set; }
    }
}
