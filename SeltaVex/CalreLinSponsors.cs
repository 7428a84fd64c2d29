/*
 * Supplies a fixed list of sponsor entries, each with an image file name, a display name, a short
 * description and a web address, all filled in by the constructor. The list keeps the order of the
 * Add calls. Nothing reloads or changes entries after construction, apart from callers changing
 * the public list.
 */
using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Implements ISponsors with data only. Unlike the schedule class, this content does not depend
    /// on the selected language.
    /// </summary>
    public class CalreLinSponsors : ISponsors
    {
        /// <summary>
        /// The property is get-only, but the List itself is mutable, so other code can still add,
        /// remove or reorder entries.
        /// </summary>
        public List<Sponsor> List { get; }

        public CalreLinSponsors()
        {
            // The list is created just before the Add calls that follow. Thirteen entries are
            // added in a fixed order, so index 0 is always the first one written.
            List = new List<Sponsor>();
            // ImageSource is a bare file name with no folder part.
            List.Add(new Sponsor
            {
                ImageSource = "salomon.png",
                Name = "Salomon",
                Description = "Time to Play",
                Url = "http://sportland.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "postimees.png",
                Name = "Postimees",
                Description = "Eesti loetavaim ajaleht",
                Url = "http://www.postimees.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "salvest.png",
                Name = "Salvest",
                Description = "Teie rõõmuks!",
                Url = "http://www.salvest.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "alecoq.png",
                Name = "A. Le Coq",
                Description = "Asi on maitses!",
                Url = "http://www.alecoq.ee/"
            });
            // This entry sets Description explicitly to an empty string rather than leaving it
            // unset.
            List.Add(new Sponsor
            {
                ImageSource = "embach.png",
                Name = "Embach",
                Description = "",
                Url = "http://embach.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "mariineauto.png",
                Name = "Mariine Auto",
                Description = "Subaru ametlik esindaja Eestis",
                Url = "https://mariineauto.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "eestipagar.png",
                Name = "Eesti Pagar",
                Description = "Pagaritooted kodumaisest teraviljast",
                Url = "http://eestipagar.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "226ers.png",
                Name = "226ers",
                Description = "FEED YOUR DREAMS",
                Url = "https://www.226ers.com/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "lounakeskus.png",
                Name = "Lõunakeskus",
                Description = "Kõik on koos!",
                Url = "https://astri.ee/lounakeskus/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "ramirent.png",
                Name = "Ramirent",
                Description = "Suurim ehitusseadmete rendi- ja müügifirma Balti riikides",
                Url = "http://www.ramirent.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "maksjamoorits.png",
                Name = "Maks&Moorits",
                Description = "Ise tehtud. Hästi tehtud.",
                Url = "http://maksjamoorits.ee/"
            });
            List.Add(new Sponsor
            {
                ImageSource = "vikingline.png",
                Name = "Viking Line",
                Description = "Läänemerel opereeriv Soome juhtiv reisiparvlaevaliikluse kontsern",
                Url = "http://www.vikingline.ee/"
            });
            // The last entry sets both Description and Url to empty strings. It is the only entry
            // without an address.
            List.Add(new Sponsor
            {
                ImageSource = "elva_vald.png",
                Name = "Elva vald",
                Description = "",
                Url = ""
            });
        }
    }
}
