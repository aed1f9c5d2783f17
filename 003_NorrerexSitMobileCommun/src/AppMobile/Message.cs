/*
 * A message with an id, a description, a display date string and a DateTime. Only the Unread flag
 * can change after construction, and it starts false.
 */
using System;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class Message
    {
        public Message(int id, string description, string dateAffichee, DateTime date)
        {
            Id = id;
            Description = description;
            DateAffichee = dateAffichee;
            Date = date;
        }

        public DateTime Date { get; }

        public string DateAffichee { get; }

        public string Description { get; }

        public int Id { get; }

        public bool Unread { get; set; }
    }
}
