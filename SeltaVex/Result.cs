/*
 * Data holder for one result: distance name, overall and age-group places, time and date.
 */
using System;

namespace SeltaVex
{
	public class Result
	{
		public int Id { get; set; }
		public string DistanceName{ get; set;}
		public int Place { get; set; }
		public long Time { get; set; }
		public string AgeGroup { get; set; }
		public int GroupPlace { get; set; }
		public DateTime Date { get; set; }
	}
}
