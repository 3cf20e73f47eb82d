/*
 * Holds the displayed fields of one selectable item for data binding. Each setter stores the value
 * and raises PropertyChanged with its property name only when the value actually differs, so
 * assigning the same value twice notifies once. Selected defaults to false and DateCreated to
 * DateTime.MinValue.
 */
using System;
using System.ComponentModel;

namespace AlveNix.Mellalio.Tray.ActivityTracking
{
    public class TicketVM : INotifyPropertyChanged
    {
        bool selected;
        string number;
        string title;
        string status;
        DateTime dateCreated;
        string primaryResource;
        string url;
        
        public bool Selected
        { 
            get { return selected; } 
            set 
            {
                if (selected != value)
                {
                    selected = value;
                    DoPropertyChanged("Selected");
                }
            } 
        }
        public string Number 
        {
            get { return number; }
            set
            {
                if (number != value)
                {
                    number = value;
                    DoPropertyChanged("Number");
                }
            }
        }
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    DoPropertyChanged("Title");
                }
            }
        }
        public string Status
        {
            get { return status; }
            set
            {
                if (status != value)
                {
                    status = value;
                    DoPropertyChanged("Status");
                }
            }
        }
        public DateTime DateCreated
        {
            get { return dateCreated; }
            set
            {
                // DateTime inequality compares ticks only, so a value differing only in Kind
                // raises no notification.
                if (dateCreated != value)
                {
                    dateCreated = value;
                    DoPropertyChanged("DateCreated");
                }
            }
        }
        public string PrimaryResource
        {
            get { return primaryResource; }
            set
            {
                if (primaryResource != value)
                {
                    primaryResource = value;
                    DoPropertyChanged("PrimaryResource");
                }
            }
        }
        public string URL
        {
            get { return url; }
            set
            {
                if (url != value)
                {
                    url = value;
                    DoPropertyChanged("URL");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips raising when there are no subscribers; the name passed in must match the property
        /// name exactly for bindings to refresh.
        /// </summary>
        private void DoPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
