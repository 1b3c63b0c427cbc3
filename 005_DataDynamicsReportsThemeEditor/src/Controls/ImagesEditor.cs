/*
 * Edits a theme's Images collection through a large-icon list view whose items and thumbnails are
 * rebuilt from the collection after each change. Setting Images, and each accepted add, update or
 * remove, ends in LoadList, which decodes each image's bytes into a thumbnail and adds a list item
 * pointing at it, so item order and thumbnail order follow collection order. List items are
 * matched back to collection entries by name, compared without regard to case. Edits go through
 * AddUpdateImageForm, and only a dialog closed with OK changes the collection and sets the dirty
 * flag, which the owner reads through IsDirty and clears with ResetIsDirtyState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DataDynamics.Reports.ThemeEditor.Tools;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

namespace DataDynamics.Reports.ThemeEditor.Controls
{

    /// <summary>
    /// This control is used inside ThemePageUserControl to edit the Images.
    /// </summary>
    internal sealed class ImagesEditor : UserControl
    {
        #region  Public Methods

        /// <summary>
        /// Gets and sets the images. Setting the value reloads the list.
        /// </summary>
        /// <value>The images.</value>
        [Browsable(false)]
        internal Images Images
        {
            get { return _images; }
            set
            {
                _images = value;
                // Assigning reloads the list at once; a null value throws there, because
                // ReloadImages enumerates the collection.
                LoadList();
            }
        }

        #endregion Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ImagesEditor()
        {
            InitializeComponent();

            //Large icon
            {
                // Each thumbnail goes into a 100 by 100 slot of this ImageList, and it must be
                // attached before Images is first set, because LoadList clears
                // LargeImageList.Images.
                ImageList imageList = new ImageList();
                imageList.ImageSize = new Size(ThumbnailSize, ThumbnailSize);
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                imageList.TransparentColor = Color.White;
                this.listImages.LargeImageList = imageList;
            }

            // Starting with an empty collection keeps Images non-null, so the handlers and
            // LoadList can enumerate it before the owner assigns one.
            Images = new Images();

            // Read once here; each later LoadList passes it to GetImageThumbnail.
            this._thumbnailBorderColor = NativeMethods.ActiveBorderColor;
        }

        #region Private Methods

        /// <summary>
        /// Copies the entries into a list first, then clears the collection and adds them back in
        /// the same order, so the collection is not changed while its own enumerator is running.
        /// </summary>
        private void ReloadImages()
        {
            System.Collections.IEnumerator enumerator = Images.GetEnumerator();
            List<DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image> list = new List<DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image>();
            while (enumerator.MoveNext())
            {
                DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image = enumerator.Current as DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image;
                list.Add(image);
            }

            Images.Clear();
            foreach (DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image in list)
            {
                Images.Add(image);
            }
        }

        /// <summary>
        /// Loads the images into the list view.
        /// </summary>
        private void LoadList()
        {
            ReloadImages();

            // Both lists are cleared together so that the thumbnail at index n stays paired with
            // the item added for the nth image.
            this.listImages.Items.Clear();
            this.listImages.LargeImageList.Images.Clear();

            foreach (DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image in Images)
            {
                byte[] data = image.ImageData;
                // The thumbnail is taken inside both using blocks, before the stream and the
                // decoded image are disposed; bytes that are not a readable image make
                // Image.FromStream throw, which leaves LoadList part way through.
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
                {
                    using (System.Drawing.Image i = System.Drawing.Image.FromStream(stream))
                    {
                        //Large icon
                        {
                            System.Drawing.Image thumbnail = NativeMethods.GetImageThumbnail(i, ThumbnailSize, ThumbnailSize, this._thumbnailBorderColor, System.Windows.Forms.VisualStyles.VerticalAlignment.Center);
                            this.listImages.LargeImageList.Images.Add(thumbnail);
                        }
                    }
                }

                this.listImages.Items.Add(image.Name);
                // The new item points at the thumbnail just added, the last one in the ImageList;
                // for example the third image gets item index 2 and ImageIndex 2.
                this.listImages.Items[this.listImages.Items.Count - 1].ImageIndex = this.listImages.LargeImageList.Images.Count - 1;
            }
        }

        private void OnAdd(object sender, EventArgs e)
        {
            // A fresh image gets the first free default name before the dialog opens; on Cancel it
            // is dropped and the collection is left as it was.
            DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image = new DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image();
            image.Name = GetNextImageName();

            using (AddUpdateImageForm form = new AddUpdateImageForm(image, null, _images))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Images.Add(image);
                    LoadList();
                    _isDirty = true;                
                }
            }
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // MultiSelect is off in InitializeComponent, so at most one item is selected and
            // SelectedItems[0] is the selection.
            if (this.listImages.SelectedItems != null && this.listImages.SelectedItems.Count > 0)
            {
                string name = this.listImages.SelectedItems[0].Text;
                // The item text is the image name written by LoadList, so the lookup goes by name.
                DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image = GetImageByName(name);

                if (image != null)
                {
                    // The dialog edits a copy, so Cancel leaves the stored image unchanged.
                    DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image copy = CopyImage(image);
                    using (AddUpdateImageForm form = new AddUpdateImageForm(copy, image, _images))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            image.Name = copy.Name;
                            image.MIMEType = copy.MIMEType;
                            // The bytes are copied again so the stored image does not share an
                            // array with the dialog's copy.
                            image.ImageData = CopyData(copy.ImageData);

                            LoadList();
                            _isDirty = true;
                        }
                    }
                }
            }
        }

        private static DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image CopyImage(DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image)
        {
            DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image copy = new DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image();
            copy.Name = image.Name;
            copy.MIMEType = image.MIMEType;
            copy.ImageData = CopyData(image.ImageData);
            return copy;
        }

        /// <summary>
        /// Returns a new array holding the same bytes, built through MemoryStream.ToArray; a null
        /// array throws at data.Length.
        /// </summary>
        private static byte[] CopyData(byte[] data)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                stream.Write(data, 0, data.Length);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns the first entry whose name matches ignoring case, or null when none does; with
        /// two names that differ only in case, the earlier one is returned.
        /// </summary>
        private DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image GetImageByName(string name)
        {
            foreach (DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image in Images)
            {
                if (string.Compare(image.Name, name, true) == 0)
                    return image;
            }

            return null;
        }

        /// <summary>
        /// Tries Image1, Image2 and so on and returns the first name not already taken, ignoring
        /// case; with Image1 and image2 present it checks Image1, then Image2, and returns Image3.
        /// </summary>
        private string GetNextImageName()
        {
            int count = 1;
            string name = @"Image" + count;
            while (NameExists(name))
            {
                count++;
                name = @"Image" + count;
            }
            return name;
        }

        private bool NameExists(string name)
        {
            foreach (DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image in Images)
            {
                if (string.Compare(image.Name, name, true) == 0)                
                    return true;
            }

            return false;
        }

        private void OnRemove(object sender, EventArgs e)
        {
            Remove();
        }

        /// <summary>
        /// Removes the selected image and reloads; it does nothing when no item is selected or when
        /// no entry has the item's name.
        /// </summary>
        public void Remove()
        {
            if (this.listImages.SelectedItems != null && this.listImages.SelectedItems.Count > 0)
            {
                string name = this.listImages.SelectedItems[0].Text;
                DataDynamics.Reports.Expressions.Remote.GlobalDataTypes.Image image = GetImageByName(name);

                if (image != null)
                {
                    Images.Remove(image);
                    LoadList();
                    _isDirty = true;
                }
            }
        }

        private void listImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update and Remove act on the selected item, so both are enabled only while one is
            // selected.
            this.btnUpdate.Enabled = this.btnRemove.Enabled = this.listImages.SelectedItems != null && this.listImages.SelectedItems.Count > 0;
        }
        #endregion Private Methods

        #region Data

        /// <summary>
        /// Thumbnail size.
        /// </summary>
        const int ThumbnailSize = 100;

        /// <summary>
        /// Gets and sets Images.
        /// </summary>
        private Images _images;

        /// <summary>
        /// Thumbnail border color.
        /// </summary>
        private System.Drawing.Color _thumbnailBorderColor;

        /// <summary>
        /// Set by each accepted add, update and remove; only ResetIsDirtyState clears it.
        /// </summary>
        private bool _isDirty;        

        #endregion Data

        /// <summary>
        /// If IsDirty is this returns true, otherwise false.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// Resets the IsDirty state.
        /// </summary>
        public void ResetIsDirtyState()
        {
            _isDirty = false;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listImages;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblImages;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagesEditor));
            this.listImages = new System.Windows.Forms.ListView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblImages = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listImages
            // 
            resources.ApplyResources(this.listImages, "listImages");
            this.listImages.BackColor = System.Drawing.SystemColors.Window;
            this.listImages.FullRowSelect = true;
            this.listImages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listImages.MultiSelect = false;
            this.listImages.Name = "listImages";
            this.listImages.UseCompatibleStateImageBehavior = false;
            this.listImages.SelectedIndexChanged += new System.EventHandler(this.listImages_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnAdd);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.OnUpdate);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.OnRemove);
            // 
            // lblImages
            // 
            resources.ApplyResources(this.lblImages, "lblImages");
            this.lblImages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblImages.Name = "lblImages";
            // 
            // ImagesEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblImages);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listImages);
            this.Name = "ImagesEditor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
