/*
 * Keeps one list entry's name, linked object and two pictures as settable properties, with every
 * shorter constructor chaining into the four-argument one and passing null for what it omits.
 */
using System;

namespace DormeLor
{
    public class RalvoViaItem
    {
        public string ReadableName { get; set; }
        public object Object { get; set; }
        public System.Drawing.Image ItemImage { get; set; }
        public System.Drawing.Image SelectedItemImage { get; set; }

        public RalvoViaItem(string readableName) : this(readableName, null, null, null) { }

        /// <summary>
        /// The linked object comes second here but last in the full constructor, so this overload
        /// leaves both images null.
        /// </summary>
        public RalvoViaItem(string readableName, object @object) : this(readableName, null, null, @object) { }
        
        public RalvoViaItem(string readableName, System.Drawing.Image itemImage) : this(readableName, itemImage, null, null) { }
        
        public RalvoViaItem(string readableName, System.Drawing.Image itemImage, System.Drawing.Image selectedItemImage) : this(readableName, itemImage, selectedItemImage, null) {}

        /// <summary>
        /// Stores each argument as given, without null checks, so the name, either image and the
        /// object may all be null.
        /// </summary>
        public RalvoViaItem(string readableName, System.Drawing.Image itemImage, System.Drawing.Image selectedItemImage, object @object)
        {
            this.ReadableName = readableName;
            this.ItemImage = itemImage;
            this.SelectedItemImage = selectedItemImage;
            this.Object = @object;
        }
    }
}
