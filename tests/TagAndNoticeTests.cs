/*
 * Covers tags, notice receivers, notice rules and notice templates through the SDK against the
 * shared server. Each test creates its records and finds them again by listing. It then updates
 * one, deletes it and checks what remains. Several assertions compare whole lists, so they hold
 * only while the shared server has no other records of that kind.
 */
using Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Receivers;
using Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Rules;
using Jalrinix.HertzbeatSdk.Hertzbeat.Notices.Templates;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags;
using Jalrinix.HertzbeatSdk.Hertzbeat.Tags.Dtos;
using Xunit;

namespace Jalrinix.HertzbeatSdk.Tests;

[Collection(HertzbeatCollection.Name)]
public class TagAndNoticeTests(HertzbeatFixture fixture)
{
    [Fact]
    public async Task Tags_are_created_searched_by_name_and_value_updated_and_deleted()
    {
        var tags = fixture.Get<ITagAppService>();
        Assert.True((await tags.CreateAsync([
            new CreateTagDto { Name = "j4-zone", TagValue = "north", Type = 1 },
            new CreateTagDto { Name = "j4-zone", TagValue = "south", Type = 1 }
        ])).IsSuccessed);

        // Searching by the name with one item per page gives two tags over two pages.
        var byName = (await tags.GetListAsync(new GetTagsRequestDto { Search = "j4-zone", PageSize = 1 })).Data!;
        Assert.Equal((2, 2), (byName.TotalElements, byName.TotalPages));
        // The tags were created with Type 1 yet are found with Type 2, so the request's Type does
        // not filter on the tag's own type; the value north finds exactly one.
        var north = Assert.Single((await tags.GetListAsync(new GetTagsRequestDto { Search = "north", Type = 2 })).Data!.Content);
        Assert.Equal("j4-zone", north.Name);

        // The cast narrows north.Id to the int that UpdateTagDto takes.
        Assert.True((await tags.UpdateAsync(new UpdateTagDto { Id = (int)north.Id, Name = "j4-zone", TagValue = "east" })).IsSuccessed);
        // After the update, north no longer matches and east matches once.
        Assert.Empty((await tags.GetListAsync(new GetTagsRequestDto { Search = "north", Type = 2 })).Data!.Content);
        Assert.Single((await tags.GetListAsync(new GetTagsRequestDto { Search = "east", Type = 2 })).Data!.Content);

        var ids = (await tags.GetListAsync(new GetTagsRequestDto { Search = "j4-zone" })).Data!.Content.Select(t => t.Id);
        // The ids are joined with commas so both tags are deleted in one call.
        Assert.True((await tags.DeleteAsync(string.Join(",", ids))).IsSuccessed);
        Assert.Empty((await tags.GetListAsync(new GetTagsRequestDto { Search = "j4-zone" })).Data!.Content);
    }

    [Fact]
    public async Task Create_and_get_result_finds_each_tag_whatever_it_is_bound_to()
    {
        var tags = fixture.Get<ITagAppService>();
        // For prefix i5v this gives i5v-name-1 with i5v-value-1 and Type 1, up to i5v-name-3 with
        // Type 3.
        List<CreateTagDto> NewTags(string prefix) => new[] { 1, 2, 3 }.Select(type =>
            new CreateTagDto { Name = $"{prefix}-name-{type}", TagValue = $"{prefix}-value-{type}", Type = type }).ToList();

        var byValue = await tags.CreateAndGetResultByValueAsync(NewTags("i5v"));
        // Both helpers return one tag per input, in the order sent, across all three types.
        Assert.Equal(["i5v-value-1", "i5v-value-2", "i5v-value-3"], byValue.Select(t => t.TagValue));
        var byName = await tags.CreateAndGetResultAsync(NewTags("i5n"));
        Assert.Equal(["i5n-name-1", "i5n-name-2", "i5n-name-3"], byName.Select(t => t.Name));
    }

    [Fact]
    public async Task Receivers_are_created_listed_updated_and_deleted()
    {
        var receivers = fixture.Get<IReceiversAppService>();
        Assert.True((await receivers.CreateAsync(new CreateReceiverDto { Name = "ops", Type = 1, Email = "ops@example.test" })).IsSuccessed);
        Assert.True((await receivers.CreateAsync(new CreateReceiverDto { Name = "dev", Type = 1, Email = "dev@example.test" })).IsSuccessed);
        // The new receiver's id is read back from the list by its name.
        var ops = (await receivers.GetListAsync(new GetReceiversRequestDto())).Data!.Single(r => r.Name == "ops");

        Assert.True((await receivers.UpdateAsync(new UpdateReceiverDto { Id = ops.Id, Name = "ops", Type = 1, Email = "oncall@example.test" })).IsSuccessed);
        Assert.Equal("oncall@example.test", (await receivers.GetListAsync(new GetReceiversRequestDto())).Data!.Single(r => r.Id == ops.Id).Email);

        Assert.True((await receivers.DeleyteAsync(ops.Id)).IsSuccessed);
        Assert.Equal(["dev"], (await receivers.GetListAsync(new GetReceiversRequestDto())).Data!.Select(r => r.Name));
        // Deleting a receiver that is already gone fails.
        Assert.False((await receivers.DeleyteAsync(ops.Id)).IsSuccessed);
    }

    [Fact]
    public async Task Notice_rules_are_created_listed_updated_and_deleted()
    {
        var rules = fixture.Get<INoticeRulesAppService>();
        // night runs from 22:00 to 06:00, across midnight, on days 1 and 2; day sets FilterAll and
        // has no period.
        Assert.True((await rules.CreateAsync(new CreateNotificeRuleDto { Name = "night", Days = [1, 2], Priorities = [0], PeriodStart = "22:00", PeriodEnd = "06:00" })).IsSuccessed);
        Assert.True((await rules.CreateAsync(new CreateNotificeRuleDto { Name = "day", Days = [1], Priorities = [1], FilterAll = true })).IsSuccessed);
        var night = (await rules.GetListAsync(new GetNotificeRulesRequestDto())).Data!.Single(r => r.Name == "night");
        // Days come back as sent, checked by joining them with commas.
        Assert.Equal(("1,2", "22:00"), (string.Join(",", night.Days), night.PeriodStart));

        // The update sends Days as 7 alone and no period; the list then holds exactly 7, so Days
        // is replaced, not merged.
        Assert.True((await rules.UpdateAsync(new UpdateNotificeRuleDto { Id = night.Id, Name = "night", Days = [7], Priorities = [0] })).IsSuccessed);
        Assert.Equal(new[] { 7 }, (await rules.GetListAsync(new GetNotificeRulesRequestDto())).Data!.Single(r => r.Id == night.Id).Days);

        Assert.True((await rules.DeleteAsync(night.Id)).IsSuccessed);
        Assert.Equal(["day"], (await rules.GetListAsync(new GetNotificeRulesRequestDto())).Data!.Select(r => r.Name));
    }

    [Fact]
    public async Task Notice_templates_are_created_listed_updated_and_deleted()
    {
        var templates = fixture.Get<INotificeTemplatesAppService>();
        Assert.True((await templates.CreateAsync(new CreateNotificeTemplateDto { Content = "mail ${app}", Type = 1 })).IsSuccessed);
        Assert.True((await templates.CreateAsync(new CreateNotificeTemplateDto { Content = "chat ${app}", Type = 2 })).IsSuccessed);
        var mail = (await templates.GetListAsync(new GetNotificeTemplateRequestDto())).Data!.Single(t => t.Type == 1);

        // Id is nullable on the listed template, so Value is taken once the template has been
        // found.
        Assert.True((await templates.UpdateAsync(new UpdateNotificeTemplateDto { Id = mail.Id!.Value, Content = "mail ${host}", Type = 1 })).IsSuccessed);
        Assert.Equal("mail ${host}", (await templates.GetListAsync(new GetNotificeTemplateRequestDto())).Data!.Single(t => t.Id == mail.Id).Content);
        // Updating an id that does not exist fails.
        Assert.False((await templates.UpdateAsync(new UpdateNotificeTemplateDto { Id = 999999, Type = 1 })).IsSuccessed);

        Assert.True((await templates.DeleteAsync(mail.Id.Value)).IsSuccessed);
        // Only the type 2 template remains after the mail one is deleted.
        Assert.Equal([2], (await templates.GetListAsync(new GetNotificeTemplateRequestDto())).Data!.Select(t => t.Type));
    }
}
