/*
 * Static holder for the shared participant List and a fixed three-item Mock list, plus a Changed
 * event. Editing List raises nothing by itself; callers must call InvokeChanged, which raises
 * Changed with a null sender.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public static class Participants
    {
        public static readonly List<Participant> List;
        public static readonly List<Participant> Mock;

        public static event EventHandler Changed;

        static Participants()
        {
            // All three mock entries share the same coordinates and differ only in ParticipantId.
            Mock = new List<Participant>
                   {new Participant {ParticipantId = 111, Latitude = 58, Longitude = 26},
                       new Participant {ParticipantId = 112, Latitude = 58, Longitude = 26},
                       new Participant {ParticipantId = 113, Latitude = 58, Longitude = 26}};

            List = new List<Participant>();
        }

        public static void InvokeChanged()
        {
            Changed?.Invoke(null, EventArgs.Empty);
        }
    }
}
