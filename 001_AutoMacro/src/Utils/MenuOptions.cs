/*
 * Pairs a fixed table of the lowest tier each menu item needs with a per-instance map of the
 * user's show/hide choices. SetVisible records a choice, and GetVisible reads it, treating an item
 * that was never set as shown. Clear drops every choice, so all items read as shown again. GetTier
 * looks items up in the static table, which all instances share.
 */
using System.Collections.Generic;

namespace AutoMacro.Utils
{
    /// <summary>Menu items and toolbars whose visibility the user can choose.</summary>
    public enum SH_MenuItem
    {
        /// <summary>
        /// The order here sets each member's integer value, starting at 0 for Ifs, so reordering
        /// changes those values.
        /// </summary>
        Ifs, ForsAndLoops, MessageBoxes, Text, DateTime, Files, Fxs, Events, Arrays, Tables,
        ProcedureBuilder, CopyAndPasteBuilder, LoopsBuilder, MessageBoxBuilder, FormatBuilder,
        ArrayBuilder, FileBuilder, ClassBuilder, PropertyBuilder, UserFormBuilder,
        Export, EmailSend, EmailHandling,
        Basics, CodeExamples, Tools, Builders, CustomCode, Loops, ClipboardHistory
    }

    /// <summary>
    /// The user's visibility choice for each menu item (all shown by default) and the lowest
    /// licence tier that may see it. No item is open below Beginner.
    /// </summary>
    public class MenuOptions
    {
        /// <summary>
        /// Has one entry for each of the 30 SH_MenuItem members, so GetTier finds every member. A
        /// member added to the enum but not here makes GetTier throw KeyNotFoundException for it.
        /// </summary>
        private static readonly Dictionary<SH_MenuItem, Tiers> minTiers = new Dictionary<SH_MenuItem, Tiers>
        {
            { SH_MenuItem.Ifs, Tiers.Beginner },
            { SH_MenuItem.ForsAndLoops, Tiers.Beginner },
            { SH_MenuItem.MessageBoxes, Tiers.Beginner },
            { SH_MenuItem.Text, Tiers.Developer },
            { SH_MenuItem.DateTime, Tiers.Developer },
            { SH_MenuItem.Files, Tiers.Developer },
            { SH_MenuItem.Fxs, Tiers.Developer },
            { SH_MenuItem.Events, Tiers.Developer },
            { SH_MenuItem.Arrays, Tiers.Developer },
            { SH_MenuItem.Tables, Tiers.Developer },
            { SH_MenuItem.ProcedureBuilder, Tiers.Beginner },
            { SH_MenuItem.CopyAndPasteBuilder, Tiers.Standard },
            { SH_MenuItem.LoopsBuilder, Tiers.Standard },
            { SH_MenuItem.MessageBoxBuilder, Tiers.Beginner },
            { SH_MenuItem.FormatBuilder, Tiers.Beginner },
            { SH_MenuItem.ArrayBuilder, Tiers.Developer },
            { SH_MenuItem.FileBuilder, Tiers.Developer },
            { SH_MenuItem.ClassBuilder, Tiers.Developer },
            { SH_MenuItem.PropertyBuilder, Tiers.Developer },
            { SH_MenuItem.UserFormBuilder, Tiers.Developer },
            { SH_MenuItem.Export, Tiers.Professional },
            { SH_MenuItem.EmailSend, Tiers.Professional },
            { SH_MenuItem.EmailHandling, Tiers.Professional },
            { SH_MenuItem.Basics, Tiers.Beginner },
            { SH_MenuItem.CodeExamples, Tiers.Beginner },
            { SH_MenuItem.Tools, Tiers.Beginner },
            { SH_MenuItem.Builders, Tiers.Beginner },
            { SH_MenuItem.CustomCode, Tiers.Developer },
            { SH_MenuItem.Loops, Tiers.Standard },
            { SH_MenuItem.ClipboardHistory, Tiers.Developer },
        };

        /// <summary>
        /// Holds only the items the user has set; a missing entry means shown, not hidden.
        /// </summary>
        private readonly Dictionary<SH_MenuItem, bool> visible = new Dictionary<SH_MenuItem, bool>();

        public void SetVisible(SH_MenuItem item, bool bVisible)
        {
            visible[item] = bVisible;
        }

        public bool GetVisible(SH_MenuItem item)
        {
            // An item never passed to SetVisible reads true, so right after Clear every item is
            // shown.
            return visible.TryGetValue(item, out bool bVisible) ? bVisible : true;
        }

        public Tiers GetTier(SH_MenuItem item)
        {
            // This is an indexer lookup, so a missing key throws instead of giving Tiers.Nothing.
            return minTiers[item];
        }

        public void Clear()
        {
            visible.Clear();
        }
    }
}
