/*
 * Reads a JWT without validating its signature and copies the username, the name, the expiry and
 * the roles into a TokenInfo.
 */
using System;
using System.Linq;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace IxneMex
{
    public class ClassJwt
    {
        /// <summary>
        /// Throws for a blank token and for a string that the handler cannot parse as a JWT.
        /// </summary>
        public TokenInfo GetTokenDetails(string jwtToken)
        {
            if (string.IsNullOrWhiteSpace(jwtToken))
                throw new ArgumentException("Token 不能为空");

            var handler = new JwtSecurityTokenHandler();
            if (!handler.CanReadToken(jwtToken))
                throw new Exception("无效的 JWT 格式");

            var token = handler.ReadJwtToken(jwtToken);

            // 提取 Claims
            var claims = token.Claims;

            var tokenInfo = new TokenInfo
            {
                Username = claims.FirstOrDefault(c => c.Type == "preferred_username")?.Value,
                CompanyName = claims.FirstOrDefault(c => c.Type == "name")?.Value, // 通常 name 是公司名或员工名
                ExpiryDate = DateTimeOffset.FromUnixTimeSeconds((long)token.Payload.Exp.Value).LocalDateTime,
                Roles = claims.Where(c => c.Type == "role").Select(c => c.Value).ToList()
            };

            return tokenInfo;
        }
    }
}
