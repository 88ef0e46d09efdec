using Xunit;

public class PokretanjeTestovi
{
	[Fact]
	public void PrvoPokretanjePokazujeObjashnjenje()
	{
		string izlaz = Igra.Igraj("wait 1; show");
		Assert.Contains("level 2 Glavni", izlaz);
		Assert.Contains("\nObjashnjenjeEkran", izlaz);
		Assert.DoesNotContain("\n0StandardniEkran", izlaz);
	}
}
