/*
 * Holds a login reply. HasError is true only when the Error text is neither null nor empty.
 */
using System;

namespace SeltaVex {
	public class LoginResponse
	{
		public int? Id { get; set; }

		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Country { get; set; }
		public string Error { get; set; }

		public bool HasError {
			get {
				return !String.IsNullOrEmpty (Error);
			}
		}
	}
}
