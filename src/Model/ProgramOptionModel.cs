/*
 * An option entry of a program, with title, subtitle, description and type strings.
 */
using System;

namespace PrivoMex.Model
{
    public class ProgramOptionModel
    {
        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string Description { get; set; }
        public string Type { get; set; }
    }
}
