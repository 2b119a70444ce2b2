using Xunit;

namespace Backend.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void BusinessObjectsAssemblyLoads()
		{
			Assert.NotNull(typeof(BusinessObjects.Consignment).Assembly);
		}
	}
}
