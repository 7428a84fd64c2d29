/*
 * Builds the fixed sponsor list for this marathon. The constructor creates each Sponsor with an
 * image file name, a display name, a tagline and a web address, then appends them in a set order.
 * The list is filled once per instance and exposed through a getter-only property, so the
 * reference cannot be replaced, though callers can still add or remove entries.
 */
using Xamarin.Forms;
using System.Collections.Generic;


namespace SeltaVex
{
	public class SeltaVexSponsors : ISponsors
	{
		/// <summary>
		/// This getter-only auto-property can be assigned only in the constructor, which sets it
		/// before any entries are made.
		/// </summary>
		public List<Sponsor> List { get; }

		public SeltaVexSponsors ()
		{
			List = new List<Sponsor> ();

			// Each sponsor is built as a separate local and added only at the end, so an entry
			// that is defined but never added does not appear in List.
			Sponsor s1 = new Sponsor ();
			s1.ImageSource = "salomon.png";
			s1.Name = "Salomon";
			s1.Description = "Time to Play";
			s1.Url = "http://sportland.ee/";

			Sponsor s2 = new Sponsor ();
			s2.ImageSource = "postimees.png";
			s2.Name = "Postimees";
			s2.Description = "Eesti loetavaim ajaleht";
			s2.Url = "http://www.postimees.ee/";

			Sponsor s3 = new Sponsor ();
			s3.ImageSource = "toko.png";
			s3.Name = "Toko";
			s3.Description = "Maratoni määrdepartner";
			s3.Url = "http://www.postimees.ee/";

			Sponsor s4 = new Sponsor ();
			s4.ImageSource = "salvest.png";
			s4.Name = "Salvest";
			s4.Description = "Teie rõõmuks!";
			s4.Url = "http://www.salvest.ee/";

			Sponsor s5 = new Sponsor ();
			s5.ImageSource = "eestipagar.png";
			s5.Name = "Eesti Pagar";
			s5.Description = "Pagaritooted kodumaisest teraviljast";
			s5.Url = "http://eestipagar.ee/";

			Sponsor s6 = new Sponsor ();
			s6.ImageSource = "alecoq.png";
			s6.Name = "A. Le Coq";
			s6.Description = "Asi on maitses!";
			s6.Url = "http://www.alecoq.ee/";

            // Uses object-initializer form but sets the same four properties as the
            // assignment-style sponsors above.
            Sponsor s8 = new Sponsor()
            {
                ImageSource = "226ers.png",
                Name = "226ers",
                Description = "FEED YOUR DREAMS",
                Url = "https://www.226ers.com/"
            };

            Sponsor s9 = new Sponsor();
			s9.ImageSource = "ramirent.png";
			s9.Name = "Ramirent";
			s9.Description = "Suurim ehitusseadmete rendi- ja müügifirma Balti riikides";
			s9.Url = "http://www.ramirent.ee/";

            Sponsor s10 = new Sponsor()
            {
                ImageSource = "lounakeskus.png",
                Name = "Lõunakeskus",
                Description = "Kõik on koos!",
                Url = "https://astri.ee/lounakeskus/"
            };

            Sponsor s11 = new Sponsor()
            {
                ImageSource = "vikingline.png",
                Name = "Viking Line",
                Description = "Läänemerel opereeriv Soome juhtiv reisiparvlaevaliikluse kontsern",
                Url = "http://www.vikingline.ee/"
            };

            Sponsor s12 = new Sponsor()
            {
                ImageSource = "maksjamoorits.png",
                Name = "Maks&Moorits",
                Description = "Ise tehtud. Hästi tehtud.",
                Url = "http://maksjamoorits.ee/"
            };

            // Description is an empty string rather than null, so string operations on it need no
            // null check.
            Sponsor s13 = new Sponsor()
            {
                ImageSource = "embach.png",
                Name = "Embach",
                Description = "",
                Url = "http://embach.ee/"
            };

            Sponsor s14 = new Sponsor()
            {
                ImageSource = "mariineauto.png",
                Name = "Mariine Auto",
                Description = "Subaru ametlik esindaja Eestis",
                Url = "https://mariineauto.ee/"
            };

            // For this entry, both Description and Url are empty strings rather than null.
            Sponsor s15 = new Sponsor()
            {
                ImageSource = "elva_vald.png",
                Name = "Elva vald",
                Description = "",
                Url = ""
            };
            

            // The order of these Add calls is the order of List: fourteen entries are added, with
            // s1 first and s15 last.
            List.Add (s1);
			List.Add (s2);
			List.Add (s3);
			List.Add (s4);
			List.Add (s5);
			List.Add (s6);
            List.Add(s8);
            List.Add (s9);
			List.Add (s10);
			List.Add (s11);
			List.Add (s12);
			List.Add (s13);
			List.Add (s14);
			List.Add (s15);
		}
	}
}
