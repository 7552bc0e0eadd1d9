/*
 * Holds the pieces the piano page parses from a fetched web page. Each ItemViewModel pairs a
 * display name with a link, and MainViewModel keeps them in a list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Metronome.ViewModel
{
    public class ItemViewModel
    {
        private string name;
        private string uri;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Uri
        {
            get { return uri; }
            set { uri = value; }
        }
        public ItemViewModel()
        { 
        }
    }

    public class MainViewModel
    {
        private List<ItemViewModel> items;
        public List<ItemViewModel> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }

        public MainViewModel()
        {
            // Created here so callers can Clear and Add without a null check. List raises no
            // change events, so the page sets its DataContext after filling it.
            this.Items = new List<ItemViewModel>();
        }
    }
}
