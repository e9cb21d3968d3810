/*
 * Exercises the generated dsjegyekin DataSet: auto-numbered keys starting at 0, Find by key,
 * row-changed events, typed null handling, Clone versus Copy, and a BinaryFormatter round trip
 * that keeps both the rows and the key counter.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SuliStat;
using Xunit;

public class DsjegyekinTests
{
	[Fact]
	public void RowsGetKeysAreFoundRaiseEventsAndSurviveBinaryRoundTrip()
	{
		dsjegyekin ds = new dsjegyekin();
		List<DataRowAction> changed = new List<DataRowAction>();
		ds.EvvegiJegyek.EvvegiJegyekRowChanged += (s, e) => changed.Add(e.Action);

		dsjegyekin.TantargyakRow matek = ds.Tantargyak.AddTantargyakRow("Matematika");
		ds.Tantargyak.AddTantargyakRow("Történelem");
		ds.EvvegiJegyek.AddEvvegiJegyekRow(4, 3, "2005/2006", matek.TantargyAz, 7);
		dsjegyekin.EvvegiJegyekRow jegy = ds.EvvegiJegyek.AddEvvegiJegyekRow(5, 2, "2005/2006", 1, 7);

		// Keys start at 0, so the second subject added gets TantargyAz 1.
		Assert.Equal(1, ds.Tantargyak.FindByTantargyAz(1).TantargyAz);
		Assert.Equal("Történelem", ds.Tantargyak.FindByTantargyAz(1).TantNev);
		Assert.Same(jegy, ds.EvvegiJegyek.FindByAzonosito(1));
		Assert.Null(ds.EvvegiJegyek.FindByAzonosito(2));
		// Only the grade table's event is hooked, so the two subject rows add nothing to the list.
		Assert.Equal(new[] { DataRowAction.Add, DataRowAction.Add }, changed.ToArray());

		jegy.SetFJegyNull();
		Assert.True(jegy.IsFJegyNull());
		Assert.Throws<StrongTypingException>(() => jegy.FJegy);
		Assert.Equal(DataRowAction.Change, changed[2]);

		// Clone copies the schema only, while Copy carries the rows as well.
		Assert.Equal(0, ((dsjegyekin)ds.Clone()).EvvegiJegyek.Count);
		Assert.Equal("2005/2006", ((dsjegyekin)ds.Copy()).EvvegiJegyek.FindByAzonosito(0).Tanev);

		MemoryStream stream = new MemoryStream();
		new BinaryFormatter().Serialize(stream, ds);
		stream.Position = 0;
		dsjegyekin copy = (dsjegyekin)new BinaryFormatter().Deserialize(stream);
		Assert.Equal("Matematika", copy.Tantargyak.FindByTantargyAz(0).TantNev);
		Assert.Equal(5, copy.EvvegiJegyek.FindByAzonosito(1).EJegy);
		Assert.True(copy.EvvegiJegyek.FindByAzonosito(1).IsFJegyNull());
		// After the round trip, numbering continues past the keys 0 and 1 that came back.
		Assert.Equal(2, copy.EvvegiJegyek.AddEvvegiJegyekRow(1, 1, "2005/2006", 0, 8).Azonosito);
	}
}
