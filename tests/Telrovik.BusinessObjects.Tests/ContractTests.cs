/*
 * Uses xUnit to check three things: that WCF can build contract descriptions for both service
 * interfaces, that a ValidationFault hands back the errors it was built with, and that disposing
 * an ImportUpload twice closes its stream without throwing.
 */
using System.IO;
using System.Linq;
using System.ServiceModel.Description;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Errors;
using Telrovik.BusinessObjects.Import;
using Telrovik.BusinessObjects.Business;
using Xunit;

namespace Telrovik.BusinessObjects.Tests
{
    /// <summary>
    /// The service contracts load as WCF describes them, and faults and streams carry what they are given.
    /// </summary>
    public class ContractTests
    {
        [Fact]
        public void ServiceContracts_LoadWithAllOperationsAndFaults()
        {
            var service = ContractDescription.GetContract(typeof(ITelrovikService));
            // The fixed count makes this test fail when any operation is added or removed, until
            // the number is changed to match.
            Assert.Equal(197, service.Operations.Count);
            var common = new[] { typeof(ArgumentFault), typeof(EntityNotFoundFault), typeof(InvalidOperationFault), typeof(SecurityFault), typeof(ValidationFault), typeof(ConcurrencyFault) };
            // Assert.Subset takes the superset first, so this requires every operation to declare
            // at least these six fault types. Further faults are allowed.
            Assert.All(service.Operations, o => Assert.Subset(o.Faults.Select(f => f.DetailType).ToHashSet(), common.ToHashSet()));

            var agents = ContractDescription.GetContract(typeof(ITelrovikAgentsService));
            Assert.Equal(14, agents.Operations.Count);
        }

        [Fact]
        public void ValidationFault_CarriesTheErrors()
        {
            var errors = new TagDto().GetValidationErrors().ToList();
            Assert.Equal(errors, new ValidationFault(errors).Errors);
        }

        [Fact]
        public void ImportUpload_DisposeClosesTheStreamOnce()
        {
            var stream = new MemoryStream(new byte[] { 1 });
            var upload = new ImportUpload("DATEV", stream);
            upload.Dispose();
            // A second Dispose must not throw. A closed MemoryStream then reports CanRead as
            // false.
            upload.Dispose();
            Assert.False(stream.CanRead);
        }
    }
}
