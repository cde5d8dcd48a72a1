/*
 * Carries one currency's buy and sell rates for a given date, all nullable.
 */
using System;

namespace MelbeLor.Models;

public class ErpForexRate
{
	public string? CurrencyCode {  get; set; }
	public string? CurrencyName { get; set; }
	public decimal? BuyRate { get; set; }
	public decimal? SellRate { get; set; }
	public DateTime? RateDate { get; set; }
}
