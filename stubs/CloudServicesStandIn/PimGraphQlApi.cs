// Stand-in for the maker's PIM data hub (GraphQL): answers the two article queries from its own article list.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace CloudServicesStandIn
{
    internal sealed class PimGraphQlApi
    {
        private readonly CloudServer _server;

        public PimGraphQlApi(CloudServer server)
        {
            _server = server;
        }

        private ServiceState State => _server.State;

        public void Handle(Request request, Reply reply)
        {
            if (string.IsNullOrEmpty(request.Headers["authorization"]))
            {
                reply.Status = 401;
                reply.SetJson(new { errors = new[] { new { message = "Missing authorization." } } });
                return;
            }

            var query = (string)JObject.Parse(request.Body)["query"] ?? "";
            var ids = Regex.Match(query, @"id:\s*\{\s*in:\s*\[([^\]]*)\]").Groups[1].Value
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => int.Parse(s.Trim()))
                .ToList();
            var articles = State.Articles.Where(a => ids.Contains(a.Id)).ToList();

            if (query.Contains("articleAccessoriesByReferencedArticleId"))
            {
                int max = First(query, "articleAccessoriesByReferencedArticleId");
                reply.SetJson(new
                {
                    data = new
                    {
                        articles = new
                        {
                            totalCount = articles.Count,
                            nodes = articles.Select(a =>
                            {
                                var devices = State.Accessories.Where(x => x.Item2 == a.Id)
                                    .Select(x => State.Articles.First(d => d.Id == x.Item1)).Take(max).ToList();
                                return new
                                {
                                    id = a.Id,
                                    typeDescription = a.TypeDescription,
                                    articleAccessoriesByReferencedArticleId = new
                                    {
                                        totalCount = devices.Count,
                                        nodes = devices.Select(d => new { article = d })
                                    }
                                };
                            })
                        }
                    }
                });
                return;
            }

            if (query.Contains("accessories("))
            {
                int max = First(query, "accessories");
                var materialType = Regex.Match(query, @"materialType:\s*\{\s*equalTo:\s*(\w+)").Groups[1].Value;
                reply.SetJson(new
                {
                    data = new
                    {
                        articles = new
                        {
                            totalCount = articles.Count,
                            nodes = articles.Select(a =>
                            {
                                var licences = State.Accessories.Where(x => x.Item1 == a.Id)
                                    .Select(x => State.Articles.First(l => l.Id == x.Item2))
                                    .Where(l => materialType.Length == 0 || l.MaterialType == materialType)
                                    .Take(max).ToList();
                                return new
                                {
                                    id = a.Id,
                                    typeDescription = a.TypeDescription,
                                    accessories = new
                                    {
                                        totalCount = licences.Count,
                                        nodes = licences.Select(l => new { referencedArticle = l })
                                    }
                                };
                            })
                        }
                    }
                });
                return;
            }

            reply.SetJson(new { errors = new[] { new { message = "Unknown query." } } });
        }

        private static int First(string query, string field)
        {
            var match = Regex.Match(query, Regex.Escape(field) + @"\(\s*first:\s*(\d+)");
            return match.Success ? int.Parse(match.Groups[1].Value) : int.MaxValue;
        }
    }
}
