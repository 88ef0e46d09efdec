/*
 * Launches the host, sends PromeniJezik Arapski to Komunikacija, opens settings and checks that
 * two labels print exactly the given escaped character sequences.
 */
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
}
