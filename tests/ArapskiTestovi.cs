using ArabicSupport;
using Xunit;

public class ArapskiTestovi
{
	[Fact]
	public void ArapskiNazivIInterfejsSuOblikovani()
	{
		string izlaz = Igra.Igraj("wait 1; tap OKDugme; wait 1; send Komunikacija PromeniJezik Arapski; wait 1; tap DugmeSettings; show");
		Assert.Contains("ImeJezika text=\"\uFE94\uFEF4\uFE91\uFEAE\uFECC\uFEDF\uFE8D\"", izlaz);
		Assert.Contains("Tekstovi0 text=\"\uFE94\uFEF4\uFEB4\uFEF4\uFE8B\uFEAE\uFEDF\uFE8D\"", izlaz);
	}

	[Theory]
	[InlineData("\u0628\u064A\u062A", true, "\uFE96\uFEF4\uFE91")]
	[InlineData("\u0645\u0627\u0621", true, "\uFE80\uFE8E\uFEE3")]
	[InlineData("\u0644\u0627", true, "\uFEFB")]
	[InlineData("\u0633\u0644\u0627\u0645", true, "\uFEE1\uFEFC\uFEB3")]
	[InlineData("\u0645\u064E\u0631\u0652\u062D\u064E\u0628\u064B\u0627", true, "\uFE8E\uFE92\u064B\uFEA3\u064E\uFEAE\u0652\uFEE3\u064E")]
	[InlineData("\u0645\u064E\u0631\u0652\u062D\u064E\u0628\u064B\u0627", false, "\uFE8E\uFE92\uFEA3\uFEAE\uFEE3")]
	[InlineData("\u0628\u0627\u0628 12", true, "\u0661\u0662 \uFE8F\uFE8E\uFE91")]
	[InlineData("\u0645\u0631\u062D\u0628\u0627 ABC 123", false, "ABC 123 \uFE8E\uFE92\uFEA3\uFEAE\uFEE3")]
	[InlineData("\u0644\u0627\nABC (1)", true, "\uFEFB\nABC (1)")]
	[InlineData("Hello World 123", true, "Hello World 123")]
	public void PravilaOblikovanja(string tekst, bool tashkeelICifre, string ocekivano)
	{
		Assert.Equal(ocekivano, ArabicFixer.Fix(tekst, tashkeelICifre, tashkeelICifre));
	}
}
