/*
 * Builds the fixed sponsor list: each Sponsor carries an image file name, a display name, a short
 * description and a link, and the constructor fills List once. The order of the Add calls below,
 * not the order of the declarations, sets the list order.
 */
using System.Collections.Generic;

namespace SeltaVex
{
    public class LannoBexSponsors : ISponsors
    {
        /// <summary>
        /// Get-only and filled only in the constructor. Nothing here reacts to language changes, so
        /// each description stays in the language it is written in.
        /// </summary>
        public List<Sponsor> List { get; }

        public LannoBexSponsors()
        {
            List = new List<Sponsor>();
            #region Sponsors

            // ImageSource is a bare .png file name with no path, and Url is a full address string.
            // Both are stored exactly as written.
            Sponsor postimees = new Sponsor { ImageSource = "postimees.png", Name = "Postimees", Description = "Eesti loetavaim ajaleht", Url = "http://www.postimees.ee/" };
            Sponsor bottecchia = new Sponsor { ImageSource = "bottecchia.png", Name = "Bottecchia", Description = "Reparto Corse", Url = "http://www.bottecchia.com/" };
            Sponsor craft = new Sponsor { ImageSource = "craft.png", Name = "Craft", Description = "Enjoy the hard work", Url = "http://www.craftsportswear.com/" };
            Sponsor salvest = new Sponsor { ImageSource = "salvest.png", Name = "Salvest", Description = "Teie rõõmuks!", Url = "http://www.salvest.ee/" };
            Sponsor alecoq = new Sponsor { ImageSource = "alecoq.png", Name = "A. Le Coq", Description = "Asi on maitses!", Url = "http://www.alecoq.ee/" };
            Sponsor eestipagar = new Sponsor { ImageSource = "eestipagar.png", Name = "Eesti Pagar", Description = "Pagaritooted kodumaisest teraviljast", Url = "http://eestipagar.ee/" };
            Sponsor enervit = new Sponsor { ImageSource = "enervit.png", Name = "Enervit", Description = "Science in Nutrition", Url = "http://www.enervit.ee/" };
            Sponsor s226ers = new Sponsor { ImageSource = "226ers.png", Name = "226ers", Description = "FEED YOUR DREAMS", Url = "https://www.226ers.com/" };
            Sponsor ramirent = new Sponsor { ImageSource = "ramirent.png", Name = "Ramirent", Description = "Suurim ehitusseadmete rendi- ja müügifirma Balti riikides", Url = "http://www.ramirent.ee/" };
            Sponsor vikingline = new Sponsor { ImageSource = "vikingline.png", Name = "Viking Line", Description = "Läänemerel opereeriv Soome juhtiv reisiparvlaevaliikluse kontsern", Url = "http://www.vikingline.ee/" };
            Sponsor lounakeskus = new Sponsor { ImageSource = "lounakeskus.png", Name = "Lõunakeskus", Description = "Kõik on koos!", Url = "https://astri.ee/lounakeskus/" };
            Sponsor maksjamoorits = new Sponsor { ImageSource = "maksjamoorits.png", Name = "Maks&Moorits", Description = "Ise tehtud. Hästi tehtud.", Url = "http://maksjamoorits.ee/" };
            Sponsor embach = new Sponsor { ImageSource = "embach.png", Name = "Embach", Description = "", Url = "http://embach.ee/" };
            Sponsor mariineauto = new Sponsor { ImageSource = "mariineauto.png", Name = "Mariine Auto", Description = "Subaru ametlik esindaja Eestis", Url = "https://mariineauto.ee/" };
            Sponsor elva_vald = new Sponsor { ImageSource = "elva_vald.png", Name = "Elva vald", Description = "", Url = "" };

            // List order follows these calls, with the first one at index 0. Reordering sponsors
            // means reordering these lines, and only declared sponsors passed to List.Add end up
            // in the list.
            List.Add(bottecchia);
            List.Add(postimees);
            List.Add(salvest);
            List.Add(eestipagar);
            List.Add(alecoq);
            List.Add(s226ers);
            List.Add(ramirent);
            List.Add(lounakeskus);
            List.Add(vikingline);
            List.Add(maksjamoorits);
            List.Add(embach);
            List.Add(mariineauto);
            List.Add(elva_vald);

            #endregion
        }
    }
}
