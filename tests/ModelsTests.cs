/*
 * Unit checks for the import model types: unit-of-measure codes survive a round trip through their
 * string form, each ImportResponse factory sets its own code and formats its message from the
 * arguments, and a purchase order header summarises itself.
 */
using TabletDirector.Models.Enums;
using TabletDirector.Models.ImportModels;
using Xunit;

public class ModelsTests
{
    [Fact]
    public void UomCodesReadEachOtherBack()
    {
        Assert.Equal(UOM.Each, UOMExtentions.StringToUom(UOM.Each.ToUOMString()));
        Assert.Equal(UOM.Case, UOMExtentions.StringToUom(UOM.Case.ToUOMString()));
        Assert.Equal(UOM.Case, UOMExtentions.StringToUom("cs"));
        // An unrecognised code such as PALLET is expected to fall back to Each rather than fail.
        Assert.Equal(UOM.Each, UOMExtentions.StringToUom("PALLET"));
    }

    [Fact]
    public void ImportResponsesCarryTheirCodesAndMessages()
    {
        var success = ImportResponse.Success("Imported {0} of {1}", 2, 3);
        var error = ImportResponse.Error("Item {0} not found", "X1");
        var duplicate = ImportResponse.Duplicate("Order {0} exists", "O7");
        var blank = new ImportResponse();
        Assert.Equal((0, "Imported 2 of 3"), (success.ErrorCode, success.Message));
        Assert.Equal((1, "Item X1 not found"), (error.ErrorCode, error.Message));
        Assert.Equal((2, "Order O7 exists"), (duplicate.ErrorCode, duplicate.Message));
        // A response built without a factory reports code 9 with its own message, so an unset
        // result can be told apart from success (0), error (1) and duplicate (2).
        Assert.Equal((9, "Not Initialized"), (blank.ErrorCode, blank.Message));
    }

    [Fact]
    public void PoHeaderSummarisesItsLines()
    {
        var po = new ImportPoHeader { PoNumber = "A1" };
        po.PoDetails.AddRange(new[] { new ImportPoDetail(), new ImportPoDetail(), new ImportPoDetail() });
        Assert.Equal("A1 x 3 lines", po.ToString());
    }
}
