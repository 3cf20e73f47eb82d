using System;
using System.Windows.Forms;

using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;

namespace AlveNix.Mellalio.Tray.Views {
    /// <summary>Provides notification when TreeItem node is being applied.</summary>
    interface IRegistryPadView {
        /// <summary>Notifies view that TreeItem request has just been completed.</summary>
        void TreeBrowseResponse(TreeItemResponse treeItemReponse, TreeNode treeNode);

        /// <summary>
        /// Generic completion callback; state is the object passed with the request, so the view
        /// can match the reply to it.
        /// </summary>
        void Response(object responseObject, object state);

        /// <summary>
        /// Raised to request the children of a registry node; the reply arrives via
        /// TreeBrowseResponse with the same TreeNode.
        /// </summary>
        event EventHandler<TreeItemRequestArgs> TreeBrowse;
        event EventHandler<RegistryEditArgs> Edit;
    }
}
