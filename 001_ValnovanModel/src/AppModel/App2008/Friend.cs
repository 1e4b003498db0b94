/*
 * Groups a list of items and a list of gpnames; neither list is initialized.
 */
using System.Collections.Generic;

namespace Valnovan.Model.AppModel.App2008
{
    public class Friend
    {
        public List<Item> items { get; set; }
        public List<Gpname> gpnames { get; set; }
    }
}
