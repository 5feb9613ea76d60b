/*
 * Extends the tree control with helpers that create a node, give it an image loaded from disk, and
 * add it at the root or under a parent. Left and right images both pass through one private
 * method, which clears the list on an empty path and otherwise appends only files that exist.
 */
using System ;
using System.ComponentModel ;
using System.Drawing ;
using System.IO;
using Infragistics.Win.UltraWinTree ;

namespace Calrinix.Forms.Controls
{
    #region CalrinixUltraTree (18/03/2010)

    public class CalrinixUltraTree:UltraTree
    {
        public CalrinixUltraTree()
        {
            this.InitializeComponent();
        }

        #region Methods
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        public UltraTreeNode addNode(UltraTreeNode parentNode, string key, string text, object tag, string imagePath)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            node.Tag = tag;

            // The image is set before the node joins the tree; an empty path leaves the left
            // images cleared.
            this.addNodeImageLeft(node, imagePath);

            if (parentNode == null)
            {
                this.Nodes.Add(node);
            }
            else
            {
                parentNode.Nodes.Add(node);
            }

            return node;
        }

        public void addNodeImageLeft(UltraTreeNode node, string imagePath)
        {
            this.addNodeImage(node.LeftImages, imagePath);
        }

        public void addNodeImageRight(UltraTreeNode node, string imagePath)
        {
            this.addNodeImage(node.RightImages, imagePath);
        }
        private void addNodeImage(ImagesCollection imagesCollection, string imagePath)
        {
            if (imagesCollection != null)
            {
                // imagePath must not be null, because Length is read here, outside the try block.
                if (imagePath.Length == 0)
                {
                    imagesCollection.Clear();
                    return;
                }

                try
                {
                    // A missing file adds nothing and raises nothing, and load errors are only
                    // written to trace output.
                    if (System.IO.File.Exists(imagePath))
                    {
                        imagesCollection.Add(Image.FromFile(imagePath));
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
        }
        #endregion
    }

    #endregion
}
